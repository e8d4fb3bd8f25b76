/*
 * Holds the coin cost of each evolution level, a fixed table of 9 rows keyed evolutionLv_2
 * through evolutionLv_10. The rows are built once in a private constructor and are reached only
 * through the static Instance. A caller looks a row up by its rowIds value, which is cast straight
 * to a list index. The cost is kept as text, so callers parse it themselves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
    /// <summary>
    /// One evolution level: the id, which is not stored, and the cost of reaching that level.
    /// </summary>
    [Serializable]
    public class BuddieEvolutionSheetRow : IGoogle2uRow
    {
        public string _cost;

        /// <summary>
        /// The first argument is the row id and is not stored, so a row is known only by its index
        /// in Rows. The cost is trimmed, so it must be non-null.
        /// </summary>
        public BuddieEvolutionSheetRow (string __ID , string __cost )
        {
            _cost= __cost.Trim();
        }
    }
    public sealed class BuddieEvolutionSheet : IGoogle2uDB
    {
        /// <summary>
        /// Each value equals the position of its row in Rows, so evolutionLv_n sits at index n - 2.
        /// The enum and the Add calls in the constructor must stay in one order.
        /// </summary>
        public enum rowIds {
	evolutionLv_2 = 0, 	evolutionLv_3 = 1, 	evolutionLv_4 = 2, 	evolutionLv_5 = 3, 	evolutionLv_6 = 4, 	evolutionLv_7 = 5, 	evolutionLv_8 = 6, 	evolutionLv_9 = 7, 	evolutionLv_10 = 8, 
};
        public List<BuddieEvolutionSheetRow> Rows = new List<BuddieEvolutionSheetRow>();
        /// <summary>
        /// Every row is appended here in rowIds order, each with its id string and its cost.
        /// </summary>
        private BuddieEvolutionSheet()
        {
// Costs rise with every level, from 500 for level 2 to 20000 for level 10.
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_2","500"));
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_3","1000")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_4","2000")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_5","3500")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_6","5000")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_7","7500")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_8","10000")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_9","15000")); 
Rows.Add(  new BuddieEvolutionSheetRow("evolutionLv_10","20000")); 
        }
        /// <summary>
        /// The runtime runs the nested class's type initializer once, on the first read of
        /// Instance, so the table is built a single time and every later call returns it.
        /// </summary>
        class NestedBuddieEvolutionSheet { internal static readonly BuddieEvolutionSheet instance = new BuddieEvolutionSheet(); }
        public static BuddieEvolutionSheet Instance { get { return NestedBuddieEvolutionSheet.instance; } }
        public BuddieEvolutionSheetRow GetRow(rowIds in_RowID)
        {
            BuddieEvolutionSheetRow row = null;
            try
            {
                // The enum value is the index, so rowIds.evolutionLv_2 reads Rows[0] and gives
                // the cost "500".
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
    }
}
