/*
 * Holds a fixed table of 25 rows keyed char_1_1 through char_5_5. The rows are built once in a
 * private constructor and are reached only through the static Instance. A caller looks a row up
 * either by its rowIds value, which is cast straight to a list index, or by its name, which
 * Enum.Parse first turns into that same value. A failed name lookup is logged with Debug.LogError
 * and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
    public sealed class BuddyPowersspreadsheet : IGoogle2uDB
    {
        /// <summary>
        /// Each value equals the position of its row in Rows, so this enum, rowNames and the Add
        /// calls in the constructor must stay in one order. Inserting a row anywhere but the end
        /// shifts every later index.
        /// </summary>
        public enum rowIds {
	char_1_1 = 0, 	char_1_2 = 1, 	char_1_3 = 2, 	char_1_4 = 3, 	char_1_5 = 4, 	char_2_1 = 5, 	char_2_2 = 6, 	char_2_3 = 7, 	char_2_4 = 8, 	char_2_5 = 9, 	char_3_1 = 10, 	char_3_2 = 11, 	char_3_3 = 12, 	char_3_4 = 13, 	char_3_5 = 14, 	char_4_1 = 15, 	char_4_2 = 16, 	char_4_3 = 17, 	char_4_4 = 18, 	char_4_5 = 19, 	char_5_1 = 20, 	char_5_2 = 21, 	char_5_3 = 22, 	char_5_4 = 23, 	char_5_5 = 24, 
};
        /// <summary>
        /// Index i holds the name of rowIds value i, so rowNames[7] is "char_2_3".
        /// </summary>
        public string[] rowNames = {
	"char_1_1", 	"char_1_2", 	"char_1_3", 	"char_1_4", 	"char_1_5", 	"char_2_1", 	"char_2_2", 	"char_2_3", 	"char_2_4", 	"char_2_5", 	"char_3_1", 	"char_3_2", 	"char_3_3", 	"char_3_4", 	"char_3_5", 	"char_4_1", 	"char_4_2", 	"char_4_3", 	"char_4_4", 	"char_4_5", 	"char_5_1", 	"char_5_2", 	"char_5_3", 	"char_5_4", 	"char_5_5"
};
        public List<BuddyPowersspreadsheetRow> Rows = new List<BuddyPowersspreadsheetRow>();
        /// <summary>
        /// Every row is appended here in rowIds order, and each row receives its id string followed
        /// by three more strings.
        /// </summary>
        private BuddyPowersspreadsheet()
        {
// Rows come in groups of five that share the second value: 3 for char_1, 10 for char_2, 5 for
// char_3 and 1 for char_4 and char_5. Only char_1_1 has a third value of 1 instead of 0.1 and a
// non-empty last value.
Rows.Add(  new BuddyPowersspreadsheetRow("char_1_1","3","1","1"));
Rows.Add(  new BuddyPowersspreadsheetRow("char_1_2","3","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_1_3","3","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_1_4","3","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_1_5","3","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_2_1","10","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_2_2","10","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_2_3","10","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_2_4","10","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_2_5","10","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_3_1","5","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_3_2","5","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_3_3","5","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_3_4","5","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_3_5","5","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_4_1","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_4_2","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_4_3","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_4_4","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_4_5","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_5_1","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_5_2","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_5_3","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_5_4","1","0.1","")); 
Rows.Add(  new BuddyPowersspreadsheetRow("char_5_5","1","0.1","")); 
        }
        /// <summary>
        /// The runtime runs the nested class's type initializer once, on the first read of
        /// Instance. The table is therefore built a single time, and every later call returns the
        /// same object.
        /// </summary>
        class NestedBuddyPowersspreadsheet { internal static readonly BuddyPowersspreadsheet instance = new BuddyPowersspreadsheet(); }
        public static BuddyPowersspreadsheet Instance { get { return NestedBuddyPowersspreadsheet.instance; } }
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow row = null;
            try
            {
                // Enum.Parse is case-sensitive here, so "CHAR_1_1" fails, while "char_2_3" parses
                // to 7 and returns Rows[7]. A null name raises ArgumentNullException, which
                // derives from ArgumentException and is caught here as well.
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
                // No parsing happens here: the enum value is the index, so rowIds.char_5_5 reads
                // Rows[24].
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
        public BuddyPowersspreadsheetRow GetRow(rowIds in_RowID)
        {
            BuddyPowersspreadsheetRow row = null;
            try
            {
                // Does the same index lookup as GetGenRow(rowIds) but returns the concrete row
                // type, so callers need no cast.
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
        public BuddyPowersspreadsheetRow GetRow(string in_RowString)
        {
            BuddyPowersspreadsheetRow row = null;
            try
            {
                // Parses the name the same way as GetGenRow(string). An unknown name is logged and
                // null is returned, so callers must check the result.
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return row;
        }
    }
    /// <summary>
    /// One row of the table above: the id and three values kept as trimmed text. Nothing in the
    /// game reads these columns, so they carry no names beyond their position.
    /// </summary>
    [Serializable]
    public class BuddyPowersspreadsheetRow : IGoogle2uRow
    {
        public string _Column1;
        public string _Column2;
        public string _Column3;

        /// <summary>
        /// The first argument is the row id and is not stored; a row is known only by its index in
        /// Rows. Each remaining argument is trimmed, so none of them may be null.
        /// </summary>
        public BuddyPowersspreadsheetRow (string __ID , string __Column1 , string __Column2 , string __Column3 )
        {
            _Column1= __Column1.Trim();
            _Column2= __Column2.Trim();
            _Column3= __Column3.Trim();
        }
    }
}
