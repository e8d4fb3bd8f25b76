/*
 * Wraps one text column in the IGoogle2uRow shape, so callers can read it by position or by name.
 */
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u {

	[Serializable]
	public class ptBRRow: IGoogle2uRow {
		public   string _TEXT;
		
		/// <summary>
		/// Only __TEXT is stored; __ID is discarded.
		/// </summary>
		public ptBRRow(string __ID,string __TEXT){
			_TEXT = __TEXT.Trim();			
		}
		
		public int Length {
			get {
				return 1;
			}

		}

		public string this[int i] {
			get {
				return GetStringDataByIndex(i);
			}

		}

		/// <summary>
		/// Index 0 is the only column; any other index returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string ret = string.Empty;
			switch(index){
			case 0 : ret = _TEXT.ToString(); break;
			}
			return ret;
		}
		
		/// <summary>
		/// Only the exact, case-sensitive name "TEXT" matches; any other name returns an empty
		/// string.
		/// </summary>
		public string GetStringData(string colID){
			string ret = string.Empty;
			switch(colID){
				case "TEXT": ret = _TEXT.ToString(); break;
			}
			return ret;
		}
		
		public override string ToString() {
			string ret = string.Empty;
			ret += "{TEXT : "+_TEXT.ToString()+"} ";
			return ret;
		}
		
#region KeyIndex
		static Dictionary<string,int> ln;
#endregion
	}
}
