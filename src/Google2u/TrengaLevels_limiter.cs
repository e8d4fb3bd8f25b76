/*
 * Holds a fixed table of limit values keyed by row id and exposes it through a lazily created
 * singleton. The private constructor fills Rows in a fixed order. Lookups turn a rowIds value, or
 * a string parsed into one, straight into a list index, so the enum order and the Add order must
 * stay in step. Each row keeps only its trimmed LIMIT text and returns it by index, by column name
 * or through ToString.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	///<summary>
	/// TrengaLevels_limiterRow : Google2uRow
	/// Auto Generated Code 
	/// Date : 2020/10/13 11:25:09
	/// </summary>	
	[Serializable]
	public class TrengaLevels_limiterRow : IGoogle2uRow
	{
		
		/// <summary>
		/// Kept as trimmed text, so callers parse it themselves if they need a number.
		/// </summary>
		public string _LIMIT;
	
		/// <summary>
		/// The __ID argument is not stored, so a row's identity comes only from its position in
		/// Rows.
		/// </summary>
		public TrengaLevels_limiterRow(
			string __ID,
			string __LIMIT
			) { 
		
			// Trim runs on the argument directly, so a null __LIMIT throws NullReferenceException
			// here.
			_LIMIT = __LIMIT.Trim();	

	}
		
		#region Public Properties

		/// <summary>
		/// Matches the single case in GetStringDataByIndex, so only index 0 returns data.
		/// </summary>
		public int Length { get { return 1; } }
		
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		#endregion Public Properties
		
		#region Public Methods

		/// <summary>
		/// Returns data_item_id's string data by index. Returns empty string in case of an error or out of range.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string returnString = string.Empty;
			// Index 0 gives the limit text, and every other index, including negatives, falls to
			// the empty string.
			switch (index) {
				
			case 0 : returnString = _LIMIT.ToString(); break;
				
				default: returnString = string.Empty; break;
			}
			return returnString;
		}//GetStringDataByIndex
		
		/// <summary>
		/// Returns data_item_id's string data by column_id.
		/// </summary>
		static Dictionary<string, int> lc;
		public string GetStringData(string colID)
		{
			string returnString = string.Empty;
			// Matching is exact and case-sensitive, and an unknown column name returns the empty
			// string.
			switch (colID) {
				
			case "LIMIT": returnString = _LIMIT.ToString(); break;
				
			}
			return returnString;
		}//GetStringData
		
		public override string ToString()
		{
			string returnString = string.Empty;

			// For the world1 row this yields "{LIMIT : 21} " with a trailing space.
			returnString += "{LIMIT"+" : "+_LIMIT.ToString()+"} ";
			
			return returnString;
		}
		#endregion Public Methods

	}//TrengaLevels_limiterRow
	
	/// <summary>
	/// TrengaLevels_limiter : IGoogle2uDB
	/// <summary>
	public sealed class TrengaLevels_limiter : IGoogle2uDB
	{
	
		/// <summary>
		/// The Sheet structure is something like this
		/// 
		/// world1	world2	world3	A	B	C	D	E	F	G	H	I	J	K	L	M	N	O	P
		///</summary>	
		public string [] rowNames = new string[] {
			"world1", 
			"world2", 
			"world3", 
			"A", 
			"B", 
			"C", 
			"D", 
			"E", 
			"F", 
			"G", 
			"H", 
			"I", 
			"J", 
			"K", 
			"L", 
			"M", 
			"N", 
			"O", 
			"P"
		};

		
		/// <summary>
		/// Filled once by the private constructor, with index i holding the row for the rowIds
		/// member whose value is i. For example, rowIds.world2 is 1, and Rows[1] holds "17".
		/// </summary>
		public List<TrengaLevels_limiterRow> Rows = new List< TrengaLevels_limiterRow>();

		private TrengaLevels_limiter() {
			Rows.Add( new TrengaLevels_limiterRow("world1", 
			"21"));
			Rows.Add( new TrengaLevels_limiterRow("world2", 
			"17"));
			Rows.Add( new TrengaLevels_limiterRow("world3", 
			"15"));
			Rows.Add( new TrengaLevels_limiterRow("A", 
			"1"));
			Rows.Add( new TrengaLevels_limiterRow("B", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("C", 
			"3"));
			Rows.Add( new TrengaLevels_limiterRow("D", 
			"1"));
			Rows.Add( new TrengaLevels_limiterRow("E", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("F", 
			"3"));
			Rows.Add( new TrengaLevels_limiterRow("G", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("H", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("I", 
			"4"));
			Rows.Add( new TrengaLevels_limiterRow("J", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("K", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("L", 
			"3"));
			Rows.Add( new TrengaLevels_limiterRow("M", 
			"2"));
			Rows.Add( new TrengaLevels_limiterRow("N", 
			"9"));
			Rows.Add( new TrengaLevels_limiterRow("O", 
			"5"));
			Rows.Add( new TrengaLevels_limiterRow("P", 
			"2"));
		}
		#region Public Properties

		public static TrengaLevels_limiter Instance
		{
			get { return NestedTrengaLevels_limiter.instance; }
		}
		
		#endregion Public Properties
		#region Public Methods
		
		/// <summary>
		/// Parses the name into rowIds and uses its value as the list index. A name that is not a
		/// member makes Enum.Parse throw ArgumentException, which is logged, and the method returns
		/// null, so callers must check the result.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow res = null;
			try {
				res = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration." );
			}
			return res;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID) {
			IGoogle2uRow res = null;
			try {
				res = Rows[(int)in_RowID];
			} catch (KeyNotFoundException e) {
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return res;
		}

		public TrengaLevels_limiterRow GetRow(rowIds in_RowID) {
			TrengaLevels_limiterRow res = null;
			try {
				res = Rows[(int)in_RowID];
			} catch (KeyNotFoundException e) {
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return res;
		}

		/// <summary>
		/// Same lookup as GetGenRow(string) but typed as the concrete row. GetRow("world2") parses
		/// to 1 and returns the row whose LIMIT is "17".
		/// </summary>
		public TrengaLevels_limiterRow GetRow(string in_RowString) {
			TrengaLevels_limiterRow res = null;
			try {
				res = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration." );
			}
			return res;
		}
				
		#endregion Public Methods
		
		#region Singleton
		/// <summary>
		/// Holds the single table, built on first access to Instance, and the static constructor
		/// keeps that creation lazy.
		/// </summary>
		private class NestedTrengaLevels_limiter
		{
			/// <summary>
			/// Explicit static constructor to tell C# compiler not to mark type as beforefieldinit
			/// </summary>
			static NestedTrengaLevels_limiter(){}
			
			internal static readonly TrengaLevels_limiter instance = new TrengaLevels_limiter();
		}//NestedTrengaLevels_limiter
		#endregion Singleton

	/// <summary>
	/// Member values run 0 to 18 in the same order the rows are added, which is what lets the
	/// lookups cast a member straight to an index.
	/// </summary>
	public enum rowIds
	{
		world1,
		world2,
		world3,
		A,
		B,
		C,
		D,
		E,
		F,
		G,
		H,
		I,
		J,
		K,
		L,
		M,
		N,
		O,
		P,
	}
}
}//Google2u
