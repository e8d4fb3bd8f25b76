/*
 * Defines one row of per-level settings, holding each spreadsheet column as trimmed text. The
 * constructor takes the values in column order, and that same order fixes the indexes used by
 * GetStringDataByIndex and the indexer. GetStringData matches the sheet's column headers instead,
 * and ToString prints every header and value pair. No parsing happens here, so numbers stay as
 * strings until a caller converts them. Length, the constructor, both switches and ToString list
 * the same 28 columns and have to be changed together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	///<summary>
	/// TrengaLevels_mundo1Row : Google2uRow
	/// Auto Generated Code 
	/// Date : 2020/10/13 11:24:59
	/// </summary>	
	[Serializable]
	public class TrengaLevels_mundo1Row : IGoogle2uRow
	{
		
		/// <summary>
		/// Every column is stored as a string, numeric ones included, exactly as the sheet gives it
		/// after trimming.
		/// </summary>
		public string _linha_quant;
		public string _level_health;
		public string _points_nivel;
		public string _level_mission1;
		public string _level_mission2;
		public string _col_north_0;
		public string _col_north_1;
		public string _col_north_2;
		public string _col_north_3;
		public string _col_west_0;
		public string _col_west_1;
		public string _col_west_2;
		public string _col_west_3;
		public string _col_south_0;
		public string _col_south_1;
		public string _col_south_2;
		public string _col_south_3;
		public string _col_east_0;
		public string _col_east_1;
		public string _col_east_2;
		public string _col_east_3;
		/// <summary>
		/// These three columns sit at indexes 21 to 23 in GetStringDataByIndex.
		/// </summary>
		public string _porcentagem_peca1;
		public string _porcentagem_peca2;
		public string _porcentagem_peca3;
		public string _valor_gold;
		public string _valor_pearl;
		public string _Niveis_quant;
		/// <summary>
		/// Its sheet header contains spaces, "Legenda de Peças", so GetStringData and ToString use
		/// that spelling rather than the field name.
		/// </summary>
		public string _Legenda_de_Peças;	
		/// <summary>
		/// Arguments after __ID arrive in sheet column order, and __ID itself is dropped, so a row
		/// does not know its own id.
		/// </summary>
		public TrengaLevels_mundo1Row(
			string __ID
, string __linha_quant
, string __level_health
, string __points_nivel
, string __level_mission1
, string __level_mission2
, string __col_north_0
, string __col_north_1
, string __col_north_2
, string __col_north_3
, string __col_west_0
, string __col_west_1
, string __col_west_2
, string __col_west_3
, string __col_south_0
, string __col_south_1
, string __col_south_2
, string __col_south_3
, string __col_east_0
, string __col_east_1
, string __col_east_2
, string __col_east_3
, string __porcentagem_peca1
, string __porcentagem_peca2
, string __porcentagem_peca3
, string __valor_gold
, string __valor_pearl
, string __Niveis_quant
, string __Legenda_de_Peças
			) { 
		
			// Every argument is trimmed, so stored values never carry leading or trailing
			// whitespace, and a null argument throws NullReferenceException here.
			_linha_quant = __linha_quant.Trim();
			_level_health = __level_health.Trim();
			_points_nivel = __points_nivel.Trim();
			_level_mission1 = __level_mission1.Trim();
			_level_mission2 = __level_mission2.Trim();
			_col_north_0 = __col_north_0.Trim();
			_col_north_1 = __col_north_1.Trim();
			_col_north_2 = __col_north_2.Trim();
			_col_north_3 = __col_north_3.Trim();
			_col_west_0 = __col_west_0.Trim();
			_col_west_1 = __col_west_1.Trim();
			_col_west_2 = __col_west_2.Trim();
			_col_west_3 = __col_west_3.Trim();
			_col_south_0 = __col_south_0.Trim();
			_col_south_1 = __col_south_1.Trim();
			_col_south_2 = __col_south_2.Trim();
			_col_south_3 = __col_south_3.Trim();
			_col_east_0 = __col_east_0.Trim();
			_col_east_1 = __col_east_1.Trim();
			_col_east_2 = __col_east_2.Trim();
			_col_east_3 = __col_east_3.Trim();
			_porcentagem_peca1 = __porcentagem_peca1.Trim();
			_porcentagem_peca2 = __porcentagem_peca2.Trim();
			_porcentagem_peca3 = __porcentagem_peca3.Trim();
			_valor_gold = __valor_gold.Trim();
			_valor_pearl = __valor_pearl.Trim();
			_Niveis_quant = __Niveis_quant.Trim();
			_Legenda_de_Peças = __Legenda_de_Peças.Trim();	

	}
		
		#region Public Properties

		/// <summary>
		/// Equals the number of cases in GetStringDataByIndex, 0 to 27, so a loop bounded by Length
		/// reads every column once.
		/// </summary>
		public int Length { get { return 28; } }
		
		/// <summary>
		/// Gives the same result as GetStringDataByIndex, so row[2] returns the points_nivel text
		/// and row[28] returns the empty string.
		/// </summary>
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
			// Case numbers follow the constructor's parameter order after __ID. For example, index
			// 21 maps to _porcentagem_peca1, and 27 maps to the last column.
			switch (index) {
				
			case 0 : returnString = _linha_quant.ToString(); break;
			case 1 : returnString = _level_health.ToString(); break;
			case 2 : returnString = _points_nivel.ToString(); break;
			case 3 : returnString = _level_mission1.ToString(); break;
			case 4 : returnString = _level_mission2.ToString(); break;
			case 5 : returnString = _col_north_0.ToString(); break;
			case 6 : returnString = _col_north_1.ToString(); break;
			case 7 : returnString = _col_north_2.ToString(); break;
			case 8 : returnString = _col_north_3.ToString(); break;
			case 9 : returnString = _col_west_0.ToString(); break;
			case 10 : returnString = _col_west_1.ToString(); break;
			case 11 : returnString = _col_west_2.ToString(); break;
			case 12 : returnString = _col_west_3.ToString(); break;
			case 13 : returnString = _col_south_0.ToString(); break;
			case 14 : returnString = _col_south_1.ToString(); break;
			case 15 : returnString = _col_south_2.ToString(); break;
			case 16 : returnString = _col_south_3.ToString(); break;
			case 17 : returnString = _col_east_0.ToString(); break;
			case 18 : returnString = _col_east_1.ToString(); break;
			case 19 : returnString = _col_east_2.ToString(); break;
			case 20 : returnString = _col_east_3.ToString(); break;
			case 21 : returnString = _porcentagem_peca1.ToString(); break;
			case 22 : returnString = _porcentagem_peca2.ToString(); break;
			case 23 : returnString = _porcentagem_peca3.ToString(); break;
			case 24 : returnString = _valor_gold.ToString(); break;
			case 25 : returnString = _valor_pearl.ToString(); break;
			case 26 : returnString = _Niveis_quant.ToString(); break;
			case 27 : returnString = _Legenda_de_Peças.ToString(); break;
				
				// Out-of-range and negative indexes return the empty string instead of throwing.
				default: returnString = string.Empty; break;
			}
			return returnString;
		}//GetStringDataByIndex
		
		/// <summary>
		/// Returns data_item_id's string data by column_id.
		/// </summary>
		static Dictionary<string, int> ld;
		public string GetStringData(string colID)
		{
			string returnString = string.Empty;
			// Keys are the sheet headers, matched exactly and case-sensitively. An unknown header
			// hits no case and returns the empty string, which a caller cannot tell apart from a
			// blank cell.
			switch (colID) {
				
			case "linha_quant": returnString = _linha_quant.ToString(); break;
			case "level_health": returnString = _level_health.ToString(); break;
			case "points_nivel": returnString = _points_nivel.ToString(); break;
			case "level_mission1": returnString = _level_mission1.ToString(); break;
			case "level_mission2": returnString = _level_mission2.ToString(); break;
			case "col_north_0": returnString = _col_north_0.ToString(); break;
			case "col_north_1": returnString = _col_north_1.ToString(); break;
			case "col_north_2": returnString = _col_north_2.ToString(); break;
			case "col_north_3": returnString = _col_north_3.ToString(); break;
			case "col_west_0": returnString = _col_west_0.ToString(); break;
			case "col_west_1": returnString = _col_west_1.ToString(); break;
			case "col_west_2": returnString = _col_west_2.ToString(); break;
			case "col_west_3": returnString = _col_west_3.ToString(); break;
			case "col_south_0": returnString = _col_south_0.ToString(); break;
			case "col_south_1": returnString = _col_south_1.ToString(); break;
			case "col_south_2": returnString = _col_south_2.ToString(); break;
			case "col_south_3": returnString = _col_south_3.ToString(); break;
			case "col_east_0": returnString = _col_east_0.ToString(); break;
			case "col_east_1": returnString = _col_east_1.ToString(); break;
			case "col_east_2": returnString = _col_east_2.ToString(); break;
			case "col_east_3": returnString = _col_east_3.ToString(); break;
			case "porcentagem_peca1": returnString = _porcentagem_peca1.ToString(); break;
			case "porcentagem_peca2": returnString = _porcentagem_peca2.ToString(); break;
			case "porcentagem_peca3": returnString = _porcentagem_peca3.ToString(); break;
			case "valor_gold": returnString = _valor_gold.ToString(); break;
			case "valor_pearl": returnString = _valor_pearl.ToString(); break;
			case "Niveis_quant": returnString = _Niveis_quant.ToString(); break;
			// Unlike the other headers, this key contains spaces, so a lookup using the
			// field-style name "Legenda_de_Peças" returns the empty string.
			case "Legenda de Peças": returnString = _Legenda_de_Peças.ToString(); break;
				
			}
			return returnString;
		}//GetStringData
		
		/// <summary>
		/// Builds a single line of 28 segments in index order, each ending in a space.
		/// </summary>
		public override string ToString()
		{
			string returnString = string.Empty;

			// Each step appends one "{name : value} " segment. A row whose linha_quant were "5"
			// would therefore start with "{linha_quant : 5} ".
			returnString += "{linha_quant"+" : "+_linha_quant.ToString()+"} ";
			returnString += "{level_health"+" : "+_level_health.ToString()+"} ";
			returnString += "{points_nivel"+" : "+_points_nivel.ToString()+"} ";
			returnString += "{level_mission1"+" : "+_level_mission1.ToString()+"} ";
			returnString += "{level_mission2"+" : "+_level_mission2.ToString()+"} ";
			returnString += "{col_north_0"+" : "+_col_north_0.ToString()+"} ";
			returnString += "{col_north_1"+" : "+_col_north_1.ToString()+"} ";
			returnString += "{col_north_2"+" : "+_col_north_2.ToString()+"} ";
			returnString += "{col_north_3"+" : "+_col_north_3.ToString()+"} ";
			returnString += "{col_west_0"+" : "+_col_west_0.ToString()+"} ";
			returnString += "{col_west_1"+" : "+_col_west_1.ToString()+"} ";
			returnString += "{col_west_2"+" : "+_col_west_2.ToString()+"} ";
			returnString += "{col_west_3"+" : "+_col_west_3.ToString()+"} ";
			returnString += "{col_south_0"+" : "+_col_south_0.ToString()+"} ";
			returnString += "{col_south_1"+" : "+_col_south_1.ToString()+"} ";
			returnString += "{col_south_2"+" : "+_col_south_2.ToString()+"} ";
			returnString += "{col_south_3"+" : "+_col_south_3.ToString()+"} ";
			returnString += "{col_east_0"+" : "+_col_east_0.ToString()+"} ";
			returnString += "{col_east_1"+" : "+_col_east_1.ToString()+"} ";
			returnString += "{col_east_2"+" : "+_col_east_2.ToString()+"} ";
			returnString += "{col_east_3"+" : "+_col_east_3.ToString()+"} ";
			returnString += "{porcentagem_peca1"+" : "+_porcentagem_peca1.ToString()+"} ";
			returnString += "{porcentagem_peca2"+" : "+_porcentagem_peca2.ToString()+"} ";
			returnString += "{porcentagem_peca3"+" : "+_porcentagem_peca3.ToString()+"} ";
			returnString += "{valor_gold"+" : "+_valor_gold.ToString()+"} ";
			returnString += "{valor_pearl"+" : "+_valor_pearl.ToString()+"} ";
			returnString += "{Niveis_quant"+" : "+_Niveis_quant.ToString()+"} ";
			returnString += "{Legenda de Peças"+" : "+_Legenda_de_Peças.ToString()+"} ";
			
			return returnString;
		}
		#endregion Public Methods

	}//TrengaLevels_mundo1Row
	
}//Google2u
