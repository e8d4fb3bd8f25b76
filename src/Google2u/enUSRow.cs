/*
 * Defines one row of the English text table: a single trimmed string that can be read as index 0,
 * as column "TEXT", or through ToString as "{TEXT : value} ".
 */
namespace Google2u
{
using System;
using UnityEngine;
	[Serializable]
	public class enUSRow : IGoogle2uRow
	{
		public string _TEXT;
		/// <summary>
		/// Constructor for the enUSRow class.
		/// </summary>
		/// <param name="__ID">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		/// <param name="__TEXT">
		/// A <see cref="System.String"/>.line 0
		/// </param>
		public enUSRow (string __ID,
			string __TEXT)
		{
			// __ID is not stored. __TEXT must be non-null because Trim is called on it, and
			// leading and trailing whitespace is removed from the text.
			this._TEXT = __TEXT.Trim();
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
		/// Any index other than 0 returns an empty string. GetStringData likewise returns an empty
		/// string for any name other than exactly "TEXT".
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index) {
      case 0:
						 ret=_TEXT.ToString();
						break;
			}
			return ret;
		}
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID) {
      case "TEXT":
						 ret=_TEXT.ToString();
						break;
			}
			return ret;
		}
		/// <summary>
		/// implementation of the ToString function for enUSRow class.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that concatenates all the fields from the google gen file.
		/// </returns>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{TEXT : " +_TEXT.ToString()+"} ";
			return ret;
		}
	}
}
