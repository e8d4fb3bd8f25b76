/*
 * Holds reward-chest cooldowns as one shared list of single-column rows, each holding a trimmed
 * duration string. Trenga_chests fills the list once in its private constructor and hands out that
 * one object through Instance. GetRow and GetGenRow turn a key, given as a rowIds value or as its
 * name, into a list index. A name that does not parse is logged, and null is returned.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using UnityEngine;
	[Serializable]
	public class Trenga_chestsRow : IGoogle2uRow
	{
		public string _cooldown;
		/// <summary>
		/// Constructor for the Trenga_chestsRow class.
		/// </summary>
		/// <param name="__ID">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__cooldown">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		public Trenga_chestsRow (string __ID,
			string __cooldown)
		{
			// __ID is not stored, so a row is found by its position in Rows. __cooldown must be
			// non-null because Trim is called on it.
			this._cooldown = __cooldown.Trim();
		}
		public int Length
		{
			get {
				return 1;
			}
		}
		public string this[int i]
		{
			get {
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Only index 0 maps to _cooldown; any other index returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index) {
      case 0:
						 ret=_cooldown.ToString();
						break;
			}
			return ret;
		}
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID) {
      case "cooldown":
						 ret=_cooldown.ToString();
						break;
			}
			return ret;
		}
		/// <summary>
		/// implementation of the ToString function for Trenga_chestsRow class.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that concatenates all the fields from the google gen file.
		/// </returns>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{cooldown : " +_cooldown.ToString()+"} ";
			return ret;
		}
	}
	public sealed class Trenga_chests: IGoogle2uDB
	{
		/// <summary>
		/// Member values equal row indexes, so this enum, rowNames and the Add calls must stay in
		/// the same order. For example, rowIds.N9 is 14 and maps to the "72:00:00" row.
		/// </summary>
		public enum rowIds
		{
			A1,
			B2,
			C3,
			D1,
			E2,
			F3,
			G2,
			H2,
			I4,
			J2,
			K2,
			L3,
			M2,
			N5,
			N9,
			O5,
			P2,
		}
		public string[] rowNames = 
		{
			"A1", "B2", "C3", "D1", "E2", "F3", "G2", "H2", "I4", "J2", "K2", "L3", "M2", "N5", "N9", "O5", "P2"
		};
		public List<Trenga_chestsRow> Rows = new List<Trenga_chestsRow>();
		private	Trenga_chests()
		{
			// Cooldowns are written as hours:minutes:seconds, and the hour field can go past 23.
			// "48:00:00" is two days and O5 has "120:00:00", so any parser must read the hours as
			// a plain count, not as a time of day.
			Rows.Add(new Trenga_chestsRow ("A1", "00:30:00"));
			Rows.Add(new Trenga_chestsRow ("B2", "24:00:00"));
			Rows.Add(new Trenga_chestsRow ("C3", "48:00:00"));
			Rows.Add(new Trenga_chestsRow ("D1", "01:00:00"));
			Rows.Add(new Trenga_chestsRow ("E2", "24:00:00"));
			Rows.Add(new Trenga_chestsRow ("F3", "24:00:00"));
			Rows.Add(new Trenga_chestsRow ("G2", "02:00:00"));
			Rows.Add(new Trenga_chestsRow ("H2", "04:00:00"));
			Rows.Add(new Trenga_chestsRow ("I4", "24:00:00"));
			Rows.Add(new Trenga_chestsRow ("J2", "08:00:00"));
			Rows.Add(new Trenga_chestsRow ("K2", "48:00:00"));
			Rows.Add(new Trenga_chestsRow ("L3", "48:00:00"));
			Rows.Add(new Trenga_chestsRow ("M2", "12:00:00"));
			Rows.Add(new Trenga_chestsRow ("N5", "24:00:00"));
			Rows.Add(new Trenga_chestsRow ("N9", "72:00:00"));
			Rows.Add(new Trenga_chestsRow ("O5", "120:00:00"));
			Rows.Add(new Trenga_chestsRow ("P2", "48:00:00"));
		}
		public static Trenga_chests Instance
		{
			get{ return NestedTrenga_chests.instance;}
		}
		/// <summary>
		/// Enum.Parse on the name, or on a numeric string such as "14" for N9, gives the list
		/// index. A name that fails to parse is logged, and null is returned, so callers must check
		/// for null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)Enum.Parse(typeof(Trenga_chests.rowIds), in_RowString)];
			} catch(ArgumentException ) {
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rowObj;		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)in_RowID] as IGoogle2uRow;
			} catch (KeyNotFoundException ex) {
				Debug.LogError(in_RowID+" not found: "+ex.Message);
			}
			return rowObj;
		}

		public Trenga_chestsRow GetRow(rowIds in_RowID)
		{
			Trenga_chestsRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)in_RowID];
			} catch (KeyNotFoundException ex) {
				Debug.LogError(in_RowID+" not found: "+ex.Message);
			}
			return rowObj;
		}
		public Trenga_chestsRow GetRow(string in_RowString)
		{
			Trenga_chestsRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} catch(ArgumentException ) {
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rowObj;
		}
		class NestedTrenga_chests
		{
			internal static readonly Trenga_chests instance = new Trenga_chests();
		}
	}
}
