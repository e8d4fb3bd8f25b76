/*
 * Holds one row of a generated sheet table whose only stored column is TEXT, trimmed when built.
 * The indexer, GetStringDataByIndex and GetStringData map column 0 or the name "TEXT" to that
 * value, and anything else yields an empty string.
 */
using UnityEngine;
using Google2u;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[Serializable]
	public class esSPRow : IGoogle2uRow
	{
		/// <summary>
		/// Maps the column name TEXT to index 0, the position GetStringDataByIndex uses.
		/// </summary>
		private static Dictionary<String, int> lm = new Dictionary<String, int>()
												{{"TEXT", 0}};
		// ID(string) column, mandatory
		// TEXT(string) column, mandatory
		public String _TEXT;

		public esSPRow(String __ID, String __TEXT)
		{
			// The ID argument is not kept. For example, " hello " is stored as "hello".
			this._TEXT = __TEXT.Trim();
		}

		// IGoogle2uRow
		public int Length
		{
			get {
				// Fixed at 1 because TEXT is the only column held.
				return 1;
			}
		}

		public String this[int i]
		{
			get {
				return this.GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Return the string representation of the data by column index.
		/// It is base on number but not column index in google sheet.
		/// Mainly use for csv deserialization.
		/// </summary>
		/// <param name="index">The index of the column in the row.</param>	
		public String GetStringDataByIndex(int index)
		{
			String RetVal = String.Empty;

			// Other indexes, including negatives, return the empty string rather than throwing.
			switch(index)
			{
				case 0: 
				RetVal = this._TEXT.ToString();
				break;

			}
			return RetVal;
		}

		/// <summary>
		/// Return the string representation of the data by column name.
		/// String ID(ex. "NAME") is recommanded, pure number string also acceptable.
		/// Mainly use for unit test purpose, if you want better performance, please don't use this.
		/// </summary>
		public String GetStringData(String colID)
		{
			String RetVal = String.Empty;
			// Matching is exact and case-sensitive, so "text" returns empty.
			switch(colID) {
				case "TEXT": 
				RetVal = this._TEXT.ToString();
				break;

			}
			return RetVal;
		}

		/// <summary>
		/// Convert the object to string representation(JSON like).
		/// </summary>
		public override String ToString()
		{
			String RetVal = String.Empty;
			// For the text hello this gives "{TEXT : hello} " with a trailing space.
			RetVal += "{" + "TEXT" + " : " + this._TEXT.ToString() + "} ";
			return RetVal;
		}
	}
}
