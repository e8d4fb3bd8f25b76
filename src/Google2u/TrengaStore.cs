/*
 * Holds the shop offer table as one in-memory list of rows, each row a fixed set of trimmed
 * strings that can be read by column number or column name. TrengaStore builds every row once in
 * its private constructor and shares that single object through Instance. Lookups turn a row key,
 * given as a rowIds value or as its name, into a list index. Every value stays a string, so
 * callers parse amounts, prices and the 0/1 flags themselves.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using UnityEngine;
	[Serializable]
	public class TrengaStoreRow : IGoogle2uRow
	{
		/// <summary>
		/// Fields are in column order, which GetStringDataByIndex numbers 0 to 11. In the rows
		/// built below, the four is* fields always hold "0" or "1", and unused columns hold an
		/// empty string.
		/// </summary>
		public string _purchaseID;
		public string _amount;
		public string _amounttext;
		public string _amountfree;
		public string _amountpaid;
		public string _price;
		public string _pricetext;
		public string _isPearl;
		public string _isGold;
		public string _isAdvertising;
		public string _isInapp;
		public string _gaID;
		/// <summary>
		/// Constructor for the TrengaStoreRow class.
		/// </summary>
		/// <param name="__ID">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__purchaseID">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__amount">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__amounttext">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__amountfree">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__amountpaid">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__price">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__pricetext">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__isPearl">
		/// A <see cref="System.String"/> line 0
		/// </param>
		/// <param name="__isGold">
		/// A <see cref="System.String"/> line 0
		/// </param>
		/// <param name="__isAdvertising">
		/// A <see cref="System.String"/> line 0
		/// </param>
		/// <param name="__isInapp">
		/// A <see cref="System.String"/> line 0
		/// </param>
		/// <param name="__gaID">
		/// A <see cref="System.String"/> line 0
		/// </param>
		public TrengaStoreRow (string __ID,
			string __purchaseID,
			string __amount,
			string __amounttext,
			string __amountfree,
			string __amountpaid,
			string __price,
			string __pricetext,
			string __isPearl,
			string __isGold,
			string __isAdvertising,
			string __isInapp,
			string __gaID)
		{
			// The __ID argument is not stored, so a row is found only by its position in Rows.
			// Each argument must be non-null because Trim is called on it, and surrounding
			// whitespace is removed.
			this._purchaseID = __purchaseID.Trim();
			this._amount = __amount.Trim();
			this._amounttext = __amounttext.Trim();
			this._amountfree = __amountfree.Trim();
			this._amountpaid = __amountpaid.Trim();
			this._price = __price.Trim();
			this._pricetext = __pricetext.Trim();
			this._isPearl = __isPearl.Trim();
			this._isGold = __isGold.Trim();
			this._isAdvertising = __isAdvertising.Trim();
			this._isInapp = __isInapp.Trim();
			this._gaID = __gaID.Trim();
		}
		/// <summary>
		/// Fixed at 12, the column count, so valid indexes for the indexer run from 0 to 11.
		/// </summary>
		public int Length
		{
			get {
				return 12;
			}
		}
		public string this[int i]
		{
			get {
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Maps a column number to its field in declaration order, so 5 gives _price. Any index
		/// outside 0..11 matches no case and returns an empty string rather than throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index) {
      case 0:
						 ret=_purchaseID.ToString();
						break;
      case 1:
						 ret=_amount.ToString();
						break;
      case 2:
						 ret=_amounttext.ToString();
						break;
      case 3:
						 ret=_amountfree.ToString();
						break;
      case 4:
						 ret=_amountpaid.ToString();
						break;
      case 5:
						 ret=_price.ToString();
						break;
      case 6:
						 ret=_pricetext.ToString();
						break;
      case 7:
						 ret=_isPearl.ToString();
						break;
      case 8:
						 ret=_isGold.ToString();
						break;
      case 9:
						 ret=_isAdvertising.ToString();
						break;
      case 10:
						 ret=_isInapp.ToString();
						break;
      case 11:
						 ret=_gaID.ToString();
						break;
			}
			return ret;
		}
		/// <summary>
		/// Matches colID exactly and case-sensitively against the field names without their leading
		/// underscore. "price" works, but "Price" or "_price" returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID) {
      case "purchaseID":
						 ret=_purchaseID.ToString();
						break;
      case "amount":
						 ret=_amount.ToString();
						break;
      case "amounttext":
						 ret=_amounttext.ToString();
						break;
      case "amountfree":
						 ret=_amountfree.ToString();
						break;
      case "amountpaid":
						 ret=_amountpaid.ToString();
						break;
      case "price":
						 ret=_price.ToString();
						break;
      case "pricetext":
						 ret=_pricetext.ToString();
						break;
      case "isPearl":
						 ret=_isPearl.ToString();
						break;
      case "isGold":
						 ret=_isGold.ToString();
						break;
      case "isAdvertising":
						 ret=_isAdvertising.ToString();
						break;
      case "isInapp":
						 ret=_isInapp.ToString();
						break;
      case "gaID":
						 ret=_gaID.ToString();
						break;
			}
			return ret;
		}
		/// <summary>
		/// implementation of the ToString function for TrengaStoreRow class.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that concatenates all the fields from the google gen file.
		/// </returns>
		public override string ToString()
		{
			// Builds a single line of {name : value} pairs in column order, with a space after
			// each pair.
			string ret = string.Empty;
			ret += "{purchaseID : " +_purchaseID.ToString()+"} ";
			ret += "{amount : " +_amount.ToString()+"} ";
			ret += "{amounttext : " +_amounttext.ToString()+"} ";
			ret += "{amountfree : " +_amountfree.ToString()+"} ";
			ret += "{amountpaid : " +_amountpaid.ToString()+"} ";
			ret += "{price : " +_price.ToString()+"} ";
			ret += "{pricetext : " +_pricetext.ToString()+"} ";
			ret += "{isPearl : " +_isPearl.ToString()+"} ";
			ret += "{isGold : " +_isGold.ToString()+"} ";
			ret += "{isAdvertising : " +_isAdvertising.ToString()+"} ";
			ret += "{isInapp : " +_isInapp.ToString()+"} ";
			ret += "{gaID : " +_gaID.ToString()+"} ";
			return ret;
		}
	}
	public sealed class TrengaStore: IGoogle2uDB
	{
		/// <summary>
		/// Each member's numeric value is the index of its row in Rows. This enum, rowNames and the
		/// Add calls in the constructor must therefore list rows in the same order. energy3 comes
		/// before energy2 in all three, so rowIds.energy2 is 12 and maps to the thirteenth Add
		/// call.
		/// </summary>
		public enum rowIds
		{
			pearl1,
			pearl2,
			pearl3,
			pearl4,
			pearl5,
			pearl6,
			gold1,
			gold2,
			gold3,
			gold4,
			energy1,
			energy3,
			energy2,
			energy4,
			loot1,
			loot2,
			magicwand1_pearl,
			magicwand1_gold,
			magicwand1_Inapp,
			promoenergy,
			promopearl,
			promogold,
			promokey,
			normalrune,
			rarerune,
			buddy,
			powerup_heal,
			powerup_switch,
		}
		/// <summary>
		/// Holds the same keys as rowIds, as strings and in the same order. The lookups below parse
		/// the enum and do not search this array.
		/// </summary>
		public string[] rowNames = 
		{
			"pearl1", "pearl2", "pearl3", "pearl4", "pearl5", "pearl6", "gold1", "gold2", "gold3", "gold4", "energy1", "energy3", "energy2", "energy4", "loot1", "loot2", "magicwand1_pearl", "magicwand1_gold", "magicwand1_Inapp", "promoenergy", "promopearl", "promogold", "promokey", "normalrune", "rarerune", "buddy", "powerup_heal", "powerup_switch"
		};
		public List<TrengaStoreRow> Rows = new List<TrengaStoreRow>();
		/// <summary>
		/// The constructor is private, so the only table is the one made in NestedTrengaStore. Text
		/// columns use a dot as the thousands separator, for example amounttext "2.400" against
		/// amount "2400". Some amountfree and amountpaid values end in "+" or "X", and some amounts
		/// have leading zeros such as "01", so not every column reads as a plain number.
		/// </summary>
		private	TrengaStore()
		{
			Rows.Add(new TrengaStoreRow ("pearl1", "1", "720", "720", "", "", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("pearl2", "1", "2400", "2.400", "30+", "270", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("pearl3", "1", "8400", "8.400", "990+", "810", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("pearl4", "1", "30000", "30.000", "1900+", "1.800", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("pearl5", "1", "100000", "100.000", "4400+", "3.600", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("pearl6", "1", "1690", "1.690", "1290+", "810X", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("gold1", "2", "2000", "2.000", "", "", "180", "180", "1", "0", "0", "0", "item09"));
			Rows.Add(new TrengaStoreRow ("gold2", "2", "20000", "20.000", "", "", "1600", "1.600", "1", "0", "0", "0", "item08"));
			Rows.Add(new TrengaStoreRow ("gold3", "2", "200000", "200.000", "", "", "12000", "12.000", "1", "0", "0", "0", "item07"));
			Rows.Add(new TrengaStoreRow ("gold4", "2", "24000", "24.000", "16000+", "8000X", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("energy1", "3", "30", "30", "", "", "720", "720", "1", "0", "0", "0", "item10"));
			Rows.Add(new TrengaStoreRow ("energy3", "3", "30", "30", "", "", "9000", "9.000", "0", "1", "0", "0", ""));
			Rows.Add(new TrengaStoreRow ("energy2", "4", "01", "01", "", "", "3000", "3.000", "1", "0", "0", "0", "item11"));
			Rows.Add(new TrengaStoreRow ("energy4", "3", "03", "03", "", "", "", "", "0", "0", "1", "0", ""));
			Rows.Add(new TrengaStoreRow ("loot1", "5", "01", "01", "", "", "1000", "1.000", "0", "1", "0", "0", "item12"));
			Rows.Add(new TrengaStoreRow ("loot2", "5", "01", "01", "", "", "0", "0", "0", "0", "1", "0", ""));
			Rows.Add(new TrengaStoreRow ("magicwand1_pearl", "6", "01", "01", "", "", "8000", "8.000", "0", "1", "0", "0", ""));
			Rows.Add(new TrengaStoreRow ("magicwand1_gold", "6", "01", "01X", "", "", "8000", "8.000", "0", "1", "0", "0", "item13"));
			Rows.Add(new TrengaStoreRow ("magicwand1_Inapp", "6", "05", "4.200 / 05", " +4 wands +4200 pearls", "01X", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("promoenergy", "0", "320", "320", "140+", "180X", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("promopearl", "0", "8400", "8.400", "5.300+", "3.100", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("promogold", "0", "24000", "24.000", "8.000+", "16.000X", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("promokey", "7", "24", "24", "8+", "16X", "", "", "0", "0", "0", "1", ""));
			Rows.Add(new TrengaStoreRow ("normalrune", "0", "01", "01", "", "", "2000", "2.000", "0", "1", "0", "0", "item14"));
			Rows.Add(new TrengaStoreRow ("rarerune", "0", "01", "01", "", "", "15000", "15.000", "0", "1", "0", "0", "item15"));
			Rows.Add(new TrengaStoreRow ("buddy", "8", "01", "01", "", "", "90000", "90.000", "0", "1", "0", "0", ""));
			Rows.Add(new TrengaStoreRow ("powerup_heal", "9", "01", "01", "", "", "2999", "2.999", "0", "0", "0", "1", "item47"));
			Rows.Add(new TrengaStoreRow ("powerup_switch", "10", "01", "01", "", "", "2999", "2.999", "0", "0", "0", "1", "item48"));
		}
		/// <summary>
		/// Returns the single instance held in the nested class's static readonly field, which the
		/// runtime initialises only once.
		/// </summary>
		public static TrengaStore Instance
		{
			get{ return NestedTrengaStore.instance;}
		}
		/// <summary>
		/// Enum.Parse turns the name into a rowIds value, and its number becomes the list index. A
		/// numeric string also parses, so "3" gives Rows[3], pearl4. An unknown, empty or null name
		/// throws an ArgumentException subtype, which is logged, and null is returned. "99" also
		/// ends in null, because the list index throws ArgumentOutOfRangeException, which is
		/// likewise an ArgumentException.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)Enum.Parse(typeof(TrengaStore.rowIds), in_RowString)];
			} catch(ArgumentException ) {
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rowObj;		}
		/// <summary>
		/// Casts the enum directly to an index, so rowIds.gold1 gives Rows[6]. The row is returned
		/// typed as IGoogle2uRow.
		/// </summary>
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

		/// <summary>
		/// Typed form of the enum lookup, giving direct access to the row's fields without a cast.
		/// </summary>
		public TrengaStoreRow GetRow(rowIds in_RowID)
		{
			TrengaStoreRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)in_RowID];
			} catch (KeyNotFoundException ex) {
				Debug.LogError(in_RowID+" not found: "+ex.Message);
			}
			return rowObj;
		}
		/// <summary>
		/// Typed form of the name lookup with the same parsing rules. A bad name logs an error and
		/// returns null, so callers must check the result for null.
		/// </summary>
		public TrengaStoreRow GetRow(string in_RowString)
		{
			TrengaStoreRow rowObj = null;
			try {
				rowObj = Instance.Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} catch(ArgumentException ) {
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rowObj;
		}
		/// <summary>
		/// Holder class whose static field creates the table. It can reach the private constructor
		/// because it is nested inside TrengaStore.
		/// </summary>
		class NestedTrengaStore
		{
			internal static readonly TrengaStore instance = new TrengaStore();
		}
	}
}
