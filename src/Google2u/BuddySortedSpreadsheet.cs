/*
 * Defines a row type and a 25-row table, keyed buddy_1 to buddy_25, that ranks the 25 character
 * ids in a fixed sequence. Each row pairs a character id with counts of NORMALRUNE, RARERUNE and
 * MAGICWAND and the derived SOMA and DIFICULDADE. The table is built once in a private constructor
 * and reached through Instance. Its rowIds values are list indices, and name lookups go through
 * Enum.Parse, logging and returning null on failure. A row's _BUDDYID can then be passed to
 * GetRow(string) on the character tables to fetch that character's values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
    [Serializable]
    public class BuddySortedSpreadsheetRow : IGoogle2uRow
    {
        /// <summary>
        /// Holds a char_x_y name that matches a rowIds member of BuddyPowersspreadsheet and
        /// BuddyPowersspreadsheetDesign. Each of the 25 names appears exactly once in this table.
        /// </summary>
        public string _BUDDYID;
        public string _NORMALRUNE;
        public string _RARERUNE;
        public string _MAGICWAND;
        /// <summary>
        /// SOMA and DIFICULDADE are stored, not computed. In every row, SOMA equals NORMALRUNE +
        /// RARERUNE + MAGICWAND, and DIFICULDADE equals NORMALRUNE + 2 × RARERUNE + 3 × MAGICWAND.
        /// For buddy_14 that gives 3 + 2 + 2 = 7 and 3 + 4 + 6 = 13, so changing one count means
        /// updating both totals.
        /// </summary>
        public string _SOMA;
        public string _DIFICULDADE;
        /// <summary>
        /// The identifier contains an accented letter, which C# identifiers allow. Every row below
        /// leaves this column empty.
        /// </summary>
        public string _MÁXIMO_DE_8_ITENS_SOMADOS;

        /// <summary>
        /// __BUDDYORDER is not stored; a row's place in the sequence is its index in Rows. Every
        /// other argument is trimmed, so none of them may be null.
        /// </summary>
        public BuddySortedSpreadsheetRow (string __BUDDYORDER , string __BUDDYID , string __NORMALRUNE , string __RARERUNE , string __MAGICWAND , string __SOMA , string __DIFICULDADE , string __MÁXIMO_DE_8_ITENS_SOMADOS )
        {
            _BUDDYID= __BUDDYID.Trim();
            _NORMALRUNE= __NORMALRUNE.Trim();
            _RARERUNE= __RARERUNE.Trim();
            _MAGICWAND= __MAGICWAND.Trim();
            _SOMA= __SOMA.Trim();
            _DIFICULDADE= __DIFICULDADE.Trim();
            _MÁXIMO_DE_8_ITENS_SOMADOS= __MÁXIMO_DE_8_ITENS_SOMADOS.Trim();
        }
		/// <summary>
		/// Counts the seven stored columns, so valid indices run from 0 to 6 and anything else
		/// yields "" from GetStringDataByIndex.
		/// </summary>
		public int Length { get { return 7; } }
		public string this[int i] { get { return GetStringDataByIndex(i); } }
        // For accessing the data by index instead of using the proper variables
        public string GetStringDataByIndex(int index)
        {
            // Starting from the empty string means an index outside 0 to 6 returns "" instead of
            // throwing.
            string outStr = string.Empty;
            switch (index)
            {
                case 0:
                    outStr = _BUDDYID.ToString();
                    break;                
                case 1:
                    outStr = _NORMALRUNE.ToString();
                    break;                
                case 2:
                    outStr = _RARERUNE.ToString();
                    break;                
                case 3:
                    outStr = _MAGICWAND.ToString();
                    break;                
                case 4:
                    outStr = _SOMA.ToString();
                    break;                
                case 5:
                    outStr = _DIFICULDADE.ToString();
                    break;                
                case 6:
                    outStr = _MÁXIMO_DE_8_ITENS_SOMADOS.ToString();
                    break;                
            }
            return outStr;
        }
        // For accessing the data by column name instead of using the proper variables
        public string GetStringData(string colID)
        {
            string outStr = string.Empty;
            switch (colID)
            {
                case "BUDDYID":
                    outStr = _BUDDYID.ToString();
                    break;                
                case "NORMALRUNE":
                    outStr = _NORMALRUNE.ToString();
                    break;                
                case "RARERUNE":
                    outStr = _RARERUNE.ToString();
                    break;                
                case "MAGICWAND":
                    outStr = _MAGICWAND.ToString();
                    break;                
                case "SOMA":
                    outStr = _SOMA.ToString();
                    break;                
                case "DIFICULDADE":
                    outStr = _DIFICULDADE.ToString();
                    break;                
                // Unlike the field name, this key keeps the spaces and the accented letter of the
                // sheet column, so callers must pass it exactly, accent included.
                case "MÁXIMO DE 8 ITENS SOMADOS":
                    outStr = _MÁXIMO_DE_8_ITENS_SOMADOS.ToString();
                    break;                
            }
            return outStr;
        }
        static Dictionary<string, int> kx;

        // This function returns a single string with all the contents of the row
		public override string ToString()
		{
			// For buddy_6 this builds "{BUDDYID : char_2_2} {NORMALRUNE : 3} {RARERUNE : 0}
			// {MAGICWAND : 1} {SOMA : 4} {DIFICULDADE : 6} {MÁXIMO DE 8 ITENS SOMADOS : } ", with
			// a trailing space.
			string outStr = string.Empty;
			outStr += "{BUDDYID : " + _BUDDYID.ToString() + "} ";
			outStr += "{NORMALRUNE : " + _NORMALRUNE.ToString() + "} ";
			outStr += "{RARERUNE : " + _RARERUNE.ToString() + "} ";
			outStr += "{MAGICWAND : " + _MAGICWAND.ToString() + "} ";
			outStr += "{SOMA : " + _SOMA.ToString() + "} ";
			outStr += "{DIFICULDADE : " + _DIFICULDADE.ToString() + "} ";
			outStr += "{MÁXIMO DE 8 ITENS SOMADOS : " + _MÁXIMO_DE_8_ITENS_SOMADOS.ToString() + "} ";
			return outStr;
		}
    }
}
namespace Google2u
{
    public sealed class BuddySortedSpreadsheet : IGoogle2uDB
    {
        /// <summary>
        /// Each value is its row's list index, so buddy_n sits at index n − 1. The enum, rowNames
        /// and the Add calls must keep the same order.
        /// </summary>
        public enum rowIds {
	buddy_1 = 0, 	buddy_2 = 1, 	buddy_3 = 2, 	buddy_4 = 3, 	buddy_5 = 4, 	buddy_6 = 5, 	buddy_7 = 6, 	buddy_8 = 7, 	buddy_9 = 8, 	buddy_10 = 9, 	buddy_11 = 10, 	buddy_12 = 11, 	buddy_13 = 12, 	buddy_14 = 13, 	buddy_15 = 14, 	buddy_16 = 15, 	buddy_17 = 16, 	buddy_18 = 17, 	buddy_19 = 18, 	buddy_20 = 19, 	buddy_21 = 20, 	buddy_22 = 21, 	buddy_23 = 22, 	buddy_24 = 23, 	buddy_25 = 24, 
};
        public string[] rowNames = {
	"buddy_1", 	"buddy_2", 	"buddy_3", 	"buddy_4", 	"buddy_5", 	"buddy_6", 	"buddy_7", 	"buddy_8", 	"buddy_9", 	"buddy_10", 	"buddy_11", 	"buddy_12", 	"buddy_13", 	"buddy_14", 	"buddy_15", 	"buddy_16", 	"buddy_17", 	"buddy_18", 	"buddy_19", 	"buddy_20", 	"buddy_21", 	"buddy_22", 	"buddy_23", 	"buddy_24", 	"buddy_25"
};
        public List<BuddySortedSpreadsheetRow> Rows = new List<BuddySortedSpreadsheetRow>();
        private BuddySortedSpreadsheet()
        {
// The first five rows name char_1_1 to char_5_1, each with one NORMALRUNE. After that, each
// group's ids appear in rising order of their last number, and SOMA never exceeds 8 in any row.
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_1","char_1_1","1","0","0","1","1",""));
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_2","char_2_1","1","0","0","1","1","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_3","char_3_1","1","0","0","1","1","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_4","char_4_1","1","0","0","1","1","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_5","char_5_1","1","0","0","1","1","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_6","char_2_2","3","0","1","4","6","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_7","char_5_2","2","1","1","4","7","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_8","char_3_2","4","1","0","5","6","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_9","char_4_2","1","1","1","3","6","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_10","char_1_2","4","2","0","6","8","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_11","char_4_3","3","2","1","6","10","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_12","char_3_3","6","1","1","8","11","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_13","char_2_3","0","0","1","1","3","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_14","char_5_3","3","2","2","7","13","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_15","char_1_3","1","3","2","6","13","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_16","char_3_4","1","2","3","6","14","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_17","char_4_4","1","3","2","6","13","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_18","char_5_4","1","4","3","8","18","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_19","char_1_4","1","4","3","8","18","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_20","char_2_4","1","2","2","5","11","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_21","char_5_5","0","2","6","8","22","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_22","char_2_5","0","3","5","8","21","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_23","char_4_5","0","6","2","8","18","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_24","char_3_5","0","5","3","8","19","")); 
Rows.Add(  new BuddySortedSpreadsheetRow("buddy_25","char_1_5","0","1","7","8","23","")); 
        }
        /// <summary>
        /// The runtime runs the nested type's initializer once, on the first read of Instance, so
        /// the rows are built a single time.
        /// </summary>
        class NestedBuddySortedSpreadsheet { internal static readonly BuddySortedSpreadsheet instance = new BuddySortedSpreadsheet(); }
        public static BuddySortedSpreadsheet Instance { get { return NestedBuddySortedSpreadsheet.instance; } }
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow row = null;
            try
            {
                // Parsing is case-sensitive: "buddy_10" gives 9 and returns Rows[9], while
                // "Buddy_10" fails, is logged and returns null.
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return row;
        }
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow row = null;
            try
            {
                // The enum value is used as the index directly, so rowIds.buddy_25 reads Rows[24].
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
        public BuddySortedSpreadsheetRow GetRow(rowIds in_RowID)
        {
            BuddySortedSpreadsheetRow row = null;
            try
            {
                // Does the same lookup as GetGenRow(rowIds) but returns the concrete row, so
                // _BUDDYID can be read without a cast.
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
        public BuddySortedSpreadsheetRow GetRow(string in_RowString)
        {
            BuddySortedSpreadsheetRow row = null;
            try
            {
                // An unknown or null name is logged and leaves row null, so callers must check the
                // result before using _BUDDYID.
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return row;
        }
    }
}
