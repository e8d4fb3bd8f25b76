/*
 * Defines a row type that holds NOME, PODER, ten LEVEL values and two EVO values as trimmed
 * strings, and a table of 25 such rows keyed char_1_1 through char_5_5. The table is built once in
 * a private constructor and reached through the static Instance. Its rowIds values double as list
 * indices, and name lookups go through Enum.Parse. A row can be read through its fields, by column
 * position through the indexer or GetStringDataByIndex, or by column name through GetStringData.
 * ToString joins every column into one string for logging.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
    /// <summary>
    /// Marked Serializable so that Unity can store the public string fields of rows held in
    /// serialized data.
    /// </summary>
    [Serializable]
    public class BuddyPowersspreadsheetDesignRow : IGoogle2uRow
    {
        /// <summary>
        /// Every value, whether a plain number or a percentage, stays as text from the sheet, so
        /// callers must parse it themselves. For example, "70%" must lose its percent sign before a
        /// numeric parse.
        /// </summary>
        public string _NOME;
        public string _PODER;
        public string _LEVEL_1;
        public string _LEVEL_2;
        public string _LEVEL_3;
        public string _LEVEL_4;
        public string _LEVEL_5;
        public string _LEVEL_6;
        public string _LEVEL_7;
        public string _LEVEL_8;
        public string _LEVEL_9;
        public string _LEVEL_10;
        public string _EVO_1;
        public string _EVO_2;

        /// <summary>
        /// The first argument is the row id and is not stored, so a row knows its id only through
        /// its position in the table. Every argument must be non-null because Trim is called on
        /// each one, and surrounding whitespace is dropped, so " 2 " is stored as "2".
        /// </summary>
        public BuddyPowersspreadsheetDesignRow (string __ID , string __NOME , string __PODER , string __LEVEL_1 , string __LEVEL_2 , string __LEVEL_3 , string __LEVEL_4 , string __LEVEL_5 , string __LEVEL_6 , string __LEVEL_7 , string __LEVEL_8 , string __LEVEL_9 , string __LEVEL_10 , string __EVO_1 , string __EVO_2 )
        {
            _NOME= __NOME.Trim();
            _PODER= __PODER.Trim();
            _LEVEL_1= __LEVEL_1.Trim();
            _LEVEL_2= __LEVEL_2.Trim();
            _LEVEL_3= __LEVEL_3.Trim();
            _LEVEL_4= __LEVEL_4.Trim();
            _LEVEL_5= __LEVEL_5.Trim();
            _LEVEL_6= __LEVEL_6.Trim();
            _LEVEL_7= __LEVEL_7.Trim();
            _LEVEL_8= __LEVEL_8.Trim();
            _LEVEL_9= __LEVEL_9.Trim();
            _LEVEL_10= __LEVEL_10.Trim();
            _EVO_1= __EVO_1.Trim();
            _EVO_2= __EVO_2.Trim();
        }
		/// <summary>
		/// Counts the 14 stored columns, NOME through EVO_2. The id is not among them, so valid
		/// indices run from 0 to 13.
		/// </summary>
		public int Length { get { return 14; } }
		/// <summary>
		/// Read-only indexer that defers to GetStringDataByIndex, so row[2] returns _LEVEL_1.
		/// </summary>
		public string this[int i] { get { return GetStringDataByIndex(i); } }
        // For accessing the data by index instead of using the proper variables
        public string GetStringDataByIndex(int index)
        {
            // Starting from the empty string means any index outside 0 to 13, including negative
            // ones, returns "" instead of throwing.
            string outStr = string.Empty;
            switch (index)
            {
                // Index order follows the constructor's parameter order without the id. Index 0 is
                // NOME and 1 is PODER, 2 to 11 are LEVEL_1 to LEVEL_10, and 12 and 13 are EVO_1
                // and EVO_2, so LEVEL_n sits at index n + 1.
                case 0:
                    outStr = _NOME.ToString();
                    break;                
                case 1:
                    outStr = _PODER.ToString();
                    break;                
                case 2:
                    outStr = _LEVEL_1.ToString();
                    break;                
                case 3:
                    outStr = _LEVEL_2.ToString();
                    break;                
                case 4:
                    outStr = _LEVEL_3.ToString();
                    break;                
                case 5:
                    outStr = _LEVEL_4.ToString();
                    break;                
                case 6:
                    outStr = _LEVEL_5.ToString();
                    break;                
                case 7:
                    outStr = _LEVEL_6.ToString();
                    break;                
                case 8:
                    outStr = _LEVEL_7.ToString();
                    break;                
                case 9:
                    outStr = _LEVEL_8.ToString();
                    break;                
                case 10:
                    outStr = _LEVEL_9.ToString();
                    break;                
                case 11:
                    outStr = _LEVEL_10.ToString();
                    break;                
                case 12:
                    outStr = _EVO_1.ToString();
                    break;                
                case 13:
                    outStr = _EVO_2.ToString();
                    break;                
            }
            return outStr;
        }
        // For accessing the data by column name instead of using the proper variables
        public string GetStringData(string colID)
        {
            // Unknown column names fall through and return "", including names that differ only in
            // case, such as "level_1". Empty cells also return "", so the result alone cannot tell
            // the two cases apart.
            string outStr = string.Empty;
            switch (colID)
            {
                // Keys are the column names without the leading underscore of the matching fields,
                // and they must match exactly.
                case "NOME":
                    outStr = _NOME.ToString();
                    break;                
                case "PODER":
                    outStr = _PODER.ToString();
                    break;                
                case "LEVEL_1":
                    outStr = _LEVEL_1.ToString();
                    break;                
                case "LEVEL_2":
                    outStr = _LEVEL_2.ToString();
                    break;                
                case "LEVEL_3":
                    outStr = _LEVEL_3.ToString();
                    break;                
                case "LEVEL_4":
                    outStr = _LEVEL_4.ToString();
                    break;                
                case "LEVEL_5":
                    outStr = _LEVEL_5.ToString();
                    break;                
                case "LEVEL_6":
                    outStr = _LEVEL_6.ToString();
                    break;                
                case "LEVEL_7":
                    outStr = _LEVEL_7.ToString();
                    break;                
                case "LEVEL_8":
                    outStr = _LEVEL_8.ToString();
                    break;                
                case "LEVEL_9":
                    outStr = _LEVEL_9.ToString();
                    break;                
                case "LEVEL_10":
                    outStr = _LEVEL_10.ToString();
                    break;                
                case "EVO_1":
                    outStr = _EVO_1.ToString();
                    break;                
                case "EVO_2":
                    outStr = _EVO_2.ToString();
                    break;                
            }
            return outStr;
        }
        static Dictionary<string, int> kw;

        // This function returns a single string with all the contents of the row
		public override string ToString()
		{
			// Appends each column as "{NAME : value} " in index order, so every result ends with a
			// space. For char_2_1 the result ends with "{EVO_1 : 60%} {EVO_2 : 70%} ".
			string outStr = string.Empty;
			outStr += "{NOME : " + _NOME.ToString() + "} ";
			outStr += "{PODER : " + _PODER.ToString() + "} ";
			outStr += "{LEVEL_1 : " + _LEVEL_1.ToString() + "} ";
			outStr += "{LEVEL_2 : " + _LEVEL_2.ToString() + "} ";
			outStr += "{LEVEL_3 : " + _LEVEL_3.ToString() + "} ";
			outStr += "{LEVEL_4 : " + _LEVEL_4.ToString() + "} ";
			outStr += "{LEVEL_5 : " + _LEVEL_5.ToString() + "} ";
			outStr += "{LEVEL_6 : " + _LEVEL_6.ToString() + "} ";
			outStr += "{LEVEL_7 : " + _LEVEL_7.ToString() + "} ";
			outStr += "{LEVEL_8 : " + _LEVEL_8.ToString() + "} ";
			outStr += "{LEVEL_9 : " + _LEVEL_9.ToString() + "} ";
			outStr += "{LEVEL_10 : " + _LEVEL_10.ToString() + "} ";
			outStr += "{EVO_1 : " + _EVO_1.ToString() + "} ";
			outStr += "{EVO_2 : " + _EVO_2.ToString() + "} ";
			return outStr;
		}
    }
}
namespace Google2u
{
    public sealed class BuddyPowersspreadsheetDesign : IGoogle2uDB
    {
        /// <summary>
        /// Values equal list positions, so this enum, rowNames and the Add calls below must share
        /// one order. The names are the same as in BuddyPowersspreadsheet, so one id string can
        /// look a character up in both tables.
        /// </summary>
        public enum rowIds {
	char_1_1 = 0, 	char_1_2 = 1, 	char_1_3 = 2, 	char_1_4 = 3, 	char_1_5 = 4, 	char_2_1 = 5, 	char_2_2 = 6, 	char_2_3 = 7, 	char_2_4 = 8, 	char_2_5 = 9, 	char_3_1 = 10, 	char_3_2 = 11, 	char_3_3 = 12, 	char_3_4 = 13, 	char_3_5 = 14, 	char_4_1 = 15, 	char_4_2 = 16, 	char_4_3 = 17, 	char_4_4 = 18, 	char_4_5 = 19, 	char_5_1 = 20, 	char_5_2 = 21, 	char_5_3 = 22, 	char_5_4 = 23, 	char_5_5 = 24, 
};
        public string[] rowNames = {
	"char_1_1", 	"char_1_2", 	"char_1_3", 	"char_1_4", 	"char_1_5", 	"char_2_1", 	"char_2_2", 	"char_2_3", 	"char_2_4", 	"char_2_5", 	"char_3_1", 	"char_3_2", 	"char_3_3", 	"char_3_4", 	"char_3_5", 	"char_4_1", 	"char_4_2", 	"char_4_3", 	"char_4_4", 	"char_4_5", 	"char_5_1", 	"char_5_2", 	"char_5_3", 	"char_5_4", 	"char_5_5"
};
        /// <summary>
        /// Filled only by the constructor. The enum-to-index mapping holds only while nothing else
        /// adds, removes or reorders entries.
        /// </summary>
        public List<BuddyPowersspreadsheetDesignRow> Rows = new List<BuddyPowersspreadsheetDesignRow>();
        private BuddyPowersspreadsheetDesign()
        {
// Within each group of five, rows one and four carry a PODER text and the other rows leave it
// empty. Groups char_2 and char_3 use percent strings, while the other groups use plain integers.
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_1_1","ECCO","O QUE FAZ","1","2","2","2","2","2","2","2","2","2","2","2"));
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_1_2","STOVES","","1","2","2","2","2","3","3","3","3","3","2","3")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_1_3","THI","","1","1","2","2","2","3","3","3","3","4","2","3")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_1_4","CHANTAL","PARÂMETRO","2","2","3","3","3","3","4","4","4","4","3","4")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_1_5","PHELPS","","2","2","2","3","3","3","4","4","4","5","3","4")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_2_1","ZIZOU","O QUE FAZ","50%","50%","60%","60%","60%","70%","70%","70%","70%","70%","60%","70%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_2_2","JASON","","50%","50%","60%","60%","60%","60%","70%","70%","70%","80%","60%","70%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_2_3","PEPE","","60%","60%","60%","70%","70%","70%","80%","80%","80%","90%","70%","80%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_2_4","GARFIELD","PARÂMETRO","70%","70%","70%","80%","80%","80%","80%","90%","90%","100%","80%","90%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_2_5","GRUMPY","","80%","80%","90%","90%","100%","100%","110%","125%","140%","150%","100%","125%")); 
// Within each row the ten LEVEL values never decrease; for example, char_3_4 runs from "500%" to
// "1000%". Compared as strings, however, "1000%" sorts before "500%", so values must be parsed
// before they are compared.
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_3_1","OASIS","O QUE FAZ","200%","200%","250%","250%","250%","250%","300%","300%","300%","350%","250%","300%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_3_2","JOVI","","250%","250%","250%","300%","300%","300%","350%","350%","400%","500%","300%","350%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_3_3","KISS","","400%","400%","400%","500%","500%","500%","500%","600%","600%","750%","500%","600%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_3_4","LED","PARÂMETRO","500%","500%","600%","600%","700%","700%","700%","800%","900%","1000%","700%","800%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_3_5","SABBATH","","1000%","1100%","1200%","1300%","1400%","1500%","1600%","1700%","1800%","2000%","1400%","1800%")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_4_1","CATARINA","O QUE FAZ","2","2","2","3","3","3","4","4","4","4","3","4")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_4_2","BRUNINHA","","2","2","2","3","3","3","3","4","4","5","3","4")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_4_3","MARCELLA","","3","3","3","3","4","4","4","5","5","6","4","5")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_4_4","ZEZA","PARÂMETRO","4","4","4","4","5","5","5","5","6","7","5","6")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_4_5","LOUISE","","5","5","5","5","5","6","6","6","7","8","6","7")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_5_1","LUCIA","O QUE FAZ","2","2","2","3","3","3","3","4","4","4","3","4")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_5_2","FROST","","2","2","2","2","3","3","3","4","4","5","3","4")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_5_3","JAM","","3","3","3","3","4","4","4","4","5","6","4","5")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_5_4","NERISSA","PARÂMETRO","4","4","4","4","4","5","5","5","6","7","5","6")); 
Rows.Add(  new BuddyPowersspreadsheetDesignRow("char_5_5","MISSAE","","5","5","5","6","6","7","7","7","7","8","7","8")); 
        }
        /// <summary>
        /// Same one-time lazy construction as the other tables: the nested type's initializer runs
        /// once, on the first read of Instance.
        /// </summary>
        class NestedBuddyPowersspreadsheetDesign { internal static readonly BuddyPowersspreadsheetDesign instance = new BuddyPowersspreadsheetDesign(); }
        public static BuddyPowersspreadsheetDesign Instance { get { return NestedBuddyPowersspreadsheetDesign.instance; } }
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow row = null;
            try
            {
                // A name such as "char_3_1" parses to 10 and returns Rows[10], while a name with
                // different letter case fails and is logged.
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
                // The enum value is used as the index directly, so rowIds.char_4_5 reads Rows[19].
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
        public BuddyPowersspreadsheetDesignRow GetRow(rowIds in_RowID)
        {
            BuddyPowersspreadsheetDesignRow row = null;
            try
            {
                // Does the same lookup as GetGenRow(rowIds) but returns the concrete row, so the
                // caller can read fields such as _LEVEL_3 without a cast.
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return row;
        }
        public BuddyPowersspreadsheetDesignRow GetRow(string in_RowString)
        {
            BuddyPowersspreadsheetDesignRow row = null;
            try
            {
                // An unknown or null name is logged and leaves row null, so callers must check the
                // result before reading its fields.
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
