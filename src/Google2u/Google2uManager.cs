/*
 * Holds game tables as code: each table has a row class of trimmed string columns and a sealed
 * singleton table class whose private constructor fills a list of rows in a fixed order. A row's
 * id string is passed to its constructor but never stored. Each table's rowIds enum supplies the
 * position instead: a lookup casts the enum value to int and indexes Rows, and a lookup by name
 * first parses the name into that enum. Rows hand out their columns by position, by column name or
 * as one debug string, always as text for the caller to convert. The order of Rows.Add calls must
 * therefore match the order of rowIds and, where a table has one, rowNames.
 */
using UnityEngine;
using System;


namespace Google2u
{
#region DailyRewardSheet
/// <summary>
/// One daily reward entry with two text columns. The Serializable attribute lets the public fields
/// be serialized along with any object that holds the row.
/// </summary>
[System.Serializable]
public class DailyRewardSheetRow : IGoogle2uRow
{
    public string _PRIZE;
    public string _AMOUNT;

    /// <summary>
    /// __DAY is accepted but dropped, so a row cannot report which day it belongs to; only its
    /// index in DailyRewardSheet.Rows ties it to a day. Both remaining values are trimmed, and a
    /// null argument would throw here because Trim is called on it.
    /// </summary>
    public DailyRewardSheetRow(
        string __DAY,
string __PRIZE,
string __AMOUNT    )
    {
        _PRIZE = __PRIZE.Trim();
        _AMOUNT = __AMOUNT.Trim();
    }

     /// <summary>
     /// Counts only the stored columns, PRIZE and AMOUNT, not the dropped day id, so valid
     /// positions are 0 and 1.
     /// </summary>
     public int Length { get { return 2; } }
    /// <summary>
    /// Read-only positional access that delegates to GetStringDataByIndex, so row[1] returns the
    /// AMOUNT text.
    /// </summary>
    public string this[int i] { get {  return GetStringDataByIndex(i); } }

    /// <summary>
    /// Position 0 is PRIZE and 1 is AMOUNT. Any other index, including a negative one, matches no
    /// case and returns an empty string instead of throwing.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
        string record = string.Empty;
        switch(index) {
            case 0: record = _PRIZE.ToString(); break;
            case 1: record = _AMOUNT.ToString(); break;
        }
        return record;
    }

/// <summary>
/// The switch is an exact, case-sensitive match on the column header text, so "amount" or an
/// unknown name yields an empty string rather than an error.
/// </summary>
public string GetStringData(string colID)
    {
        string record = string.Empty;
        switch(colID) {
            case "PRIZE": record = _PRIZE.ToString(); break;
            case "AMOUNT": record = _AMOUNT.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Builds a debug line such as "{PRIZE : 2} {AMOUNT : 500} " for the Day1 row, with a trailing
/// space after the last brace.
/// </summary>
public override string ToString ()
{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("{PRIZE : "); sb.Append(_PRIZE.ToString()); sb.Append("} ");
                sb.Append("{AMOUNT : "); sb.Append(_AMOUNT.ToString()); sb.Append("} ");
            return sb.ToString();
        }
    }




/// <summary>
/// A table of fifteen reward days, built once and shared through Instance. A row's position in Rows
/// is its day's rowIds value, so Day1 is at index 0 and Day15 at index 14.
/// </summary>
public sealed class DailyRewardSheet : IGoogle2uDB
{
    /// <summary>
    /// The enum values start at 0 and count up in declaration order, and those numbers are used
    /// directly as list indexes. Inserting or reordering a member without doing the same to the
    /// Rows.Add calls would make every later lookup return a different day's row.
    /// </summary>
    public enum rowIds
    {

        Day1,
        Day2,
        Day3,
        Day4,
        Day5,
        Day6,
        Day7,
        Day8,
        Day9,
        Day10,
        Day11,
        Day12,
        Day13,
        Day14,
        Day15,
    }
    /// <summary>
    /// Gives the same names as rowIds, in the same order, as plain strings. Nothing in this class
    /// reads it, so it has to be kept in step by hand.
    /// </summary>
    public string[] rowNames = {

        "Day1",
        "Day2",
        "Day3",
        "Day4",
        "Day5",
        "Day6",
        "Day7",
        "Day8",
        "Day9",
        "Day10",
        "Day11",
        "Day12",
        "Day13",
        "Day14",
        "Day15",
    };

    /// <summary>
    /// A public, mutable list: anything that adds, removes or reorders entries shifts the mapping
    /// from rowIds to rows for every caller of the shared instance.
    /// </summary>
    public System.Collections.Generic.List<DailyRewardSheetRow> Rows = new System.Collections.Generic.List<DailyRewardSheetRow>();
    /// <summary>
    /// Reading Instance causes the nested holder's static field to be initialized, which runs the
    /// private constructor once. Every caller then shares that single table and its Rows list.
    /// </summary>
    public static DailyRewardSheet Instance { get { return NestedDailyRewardSheet.instance; } }
    /// <summary>
    /// Adds the rows in exactly the rowIds order. The first argument of each call is discarded by
    /// the row constructor, so writing a different day name there would not change the lookup.
    /// </summary>
    private DailyRewardSheet() {

        Rows.Add(new DailyRewardSheetRow(
        "Day1",
        "2",
        "500"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day2",
        "4",
        "1"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day3",
        "3",
        "1"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day4",
        "5",
        "1"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day5",
        "2",
        "2000"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day6",
        "5",
        "1"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day7",
        "4",
        "3"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day8",
        "6",
        "1"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day9",
        "8",
        "3"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day10",
        "9",
        "3"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day11",
        "3",
        "1"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day12",
        "7",
        "500"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day13",
        "2",
        "5000"    ));
        Rows.Add(new DailyRewardSheetRow(
        "Day14",
        "5",
        "1"    ));
        // Unlike the other days, both columns for Day15 contain a comma. The row stores the text
        // as written, so a caller expecting one number in each column would get the whole
        // comma-separated string.
        Rows.Add(new DailyRewardSheetRow(
        "Day15",
        "10,7",
        "1,250"    ));
    }

    /// <summary>
    /// The name is parsed case-sensitively into rowIds and its number used as the index. For
    /// example, "Day5" parses to 4, and Rows[4] holds PRIZE "2" and AMOUNT "2000". An unknown name
    /// throws ArgumentException, which is logged, and null is returned. A null name and a numeric
    /// string beyond the list also raise ArgumentException subclasses, so they take the same path.
    /// </summary>
    public IGoogle2uRow GetGenRow( string in_RowString )
    {
        IGoogle2uRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }


    /// <summary>
    /// Returns the row typed as the shared row interface for code that handles any table. It casts
    /// the enum to int and indexes Rows; when the index is found, the result is the same row object
    /// that GetRow returns.
    /// </summary>
    public IGoogle2uRow GetGenRow( rowIds in_RowID )
    {
        IGoogle2uRow row = null;
        try {
            row = Rows[(int)in_RowID];
        } catch (System.Collections.Generic.KeyNotFoundException e){
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }

    /// <summary>
    /// Like GetGenRow(rowIds), but returns the concrete row type so callers can read _PRIZE and
    /// _AMOUNT directly. Example: rowIds.Day13 is 12 and gives PRIZE "2" with AMOUNT "5000".
    /// </summary>
    public DailyRewardSheetRow GetRow( rowIds in_RowID )
    {
        DailyRewardSheetRow row = null;
        try {
            row = Rows[(int)in_RowID];
        } catch (System.Collections.Generic.KeyNotFoundException e){
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }

    /// <summary>
    /// Parses the name the same way as the string overload of GetGenRow, with the same logging and
    /// the same null result when parsing fails. Callers therefore need to check for null before
    /// reading fields.
    /// </summary>
    public DailyRewardSheetRow GetRow( string in_RowString )
    {
        DailyRewardSheetRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }
/// <summary>
/// The holder class keeps construction of the table inside the runtime's type initialization for
/// this nested type, so the rows are built once, the first time Instance is read.
/// </summary>
private class NestedDailyRewardSheet { internal static readonly DailyRewardSheet instance = new DailyRewardSheet(); }

}


#endregion

#region DialoguesFu
/// <summary>
/// One tutorial dialogue line: the speaking character's id, an emotion value and the display name.
/// Every row stores its values as text.
/// </summary>
[System.Serializable]
public class DialoguesFuRow : IGoogle2uRow
{
    public string _CharID;
    public string _CharEmotions;
    public string _CharName;

    /// <summary>
    /// __ID is dropped and only the three character columns are kept after trimming. The line's
    /// identity comes solely from its position in DialoguesFu.Rows.
    /// </summary>
    public DialoguesFuRow(
        string __ID,
string __CharID,
string __CharEmotions,
string __CharName    )
    {
        _CharID = __CharID.Trim();
        _CharEmotions = __CharEmotions.Trim();
        _CharName = __CharName.Trim();
    }

     /// <summary>
     /// Three stored columns, so valid positions are 0 to 2.
     /// </summary>
     public int Length { get { return 3; } }
    public string this[int i] { get {  return GetStringDataByIndex(i); } }

    /// <summary>
    /// Position 0 is CharID, 1 is CharEmotions and 2 is CharName. Any other position returns an
    /// empty string.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
        string record = string.Empty;
        switch(index) {
            case 0: record = _CharID.ToString(); break;
            case 1: record = _CharEmotions.ToString(); break;
            case 2: record = _CharName.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Exact, case-sensitive column names. An unrecognized name returns an empty string, which a caller
/// cannot tell apart from an empty cell.
/// </summary>
public string GetStringData(string colID)
    {
        string record = string.Empty;
        switch(colID) {
            case "CharID": record = _CharID.ToString(); break;
            case "CharEmotions": record = _CharEmotions.ToString(); break;
            case "CharName": record = _CharName.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Produces "{CharID : 2} {CharEmotions : 0} {CharName : Estela} " for the first tutorial line.
/// </summary>
public override string ToString ()
{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("{CharID : "); sb.Append(_CharID.ToString()); sb.Append("} ");
                sb.Append("{CharEmotions : "); sb.Append(_CharEmotions.ToString()); sb.Append("} ");
                sb.Append("{CharName : "); sb.Append(_CharName.ToString()); sb.Append("} ");
            return sb.ToString();
        }
    }




/// <summary>
/// A table of thirty tutorial lines in the order given by rowIds, with the same singleton, lookup
/// and logging pattern as DailyRewardSheet.
/// </summary>
public sealed class DialoguesFu : IGoogle2uDB
{
    /// <summary>
    /// Numbers are not contiguous per tutorial (tutorial_4 has one line, tutorial_13 has four), so
    /// a line's index cannot be computed from its tutorial and line numbers. Parse the name or use
    /// the enum instead.
    /// </summary>
    public enum rowIds
    {

        tutorial_1_text_1,
        tutorial_1_text_2,
        tutorial_2_text_1,
        tutorial_2_text_2,
        tutorial_3_text_1,
        tutorial_3_text_2,
        tutorial_4_text_1,
        tutorial_5_text_1,
        tutorial_5_text_2,
        tutorial_5_text_3,
        tutorial_6_text_1,
        tutorial_7_text_1,
        tutorial_8_text_1,
        tutorial_8_text_2,
        tutorial_9_text_1,
        tutorial_9_text_2,
        tutorial_9_text_3,
        tutorial_10_text_1,
        tutorial_11_text_1,
        tutorial_11_text_2,
        tutorial_11_text_3,
        tutorial_12_text_1,
        tutorial_13_text_1,
        tutorial_13_text_2,
        tutorial_13_text_3,
        tutorial_13_text_4,
        tutorial_14_text_1,
        tutorial_14_text_2,
        tutorial_14_text_3,
        tutorial_14_text_4,
    }
    /// <summary>
    /// Mirrors rowIds in the same order and is not read by this class.
    /// </summary>
    public string[] rowNames = {

        "tutorial_1_text_1",
        "tutorial_1_text_2",
        "tutorial_2_text_1",
        "tutorial_2_text_2",
        "tutorial_3_text_1",
        "tutorial_3_text_2",
        "tutorial_4_text_1",
        "tutorial_5_text_1",
        "tutorial_5_text_2",
        "tutorial_5_text_3",
        "tutorial_6_text_1",
        "tutorial_7_text_1",
        "tutorial_8_text_1",
        "tutorial_8_text_2",
        "tutorial_9_text_1",
        "tutorial_9_text_2",
        "tutorial_9_text_3",
        "tutorial_10_text_1",
        "tutorial_11_text_1",
        "tutorial_11_text_2",
        "tutorial_11_text_3",
        "tutorial_12_text_1",
        "tutorial_13_text_1",
        "tutorial_13_text_2",
        "tutorial_13_text_3",
        "tutorial_13_text_4",
        "tutorial_14_text_1",
        "tutorial_14_text_2",
        "tutorial_14_text_3",
        "tutorial_14_text_4",
    };

    /// <summary>
    /// Shared and mutable like the other tables' Rows. Its order must match rowIds.
    /// </summary>
    public System.Collections.Generic.List<DialoguesFuRow> Rows = new System.Collections.Generic.List<DialoguesFuRow>();
    public static DialoguesFu Instance { get { return NestedDialoguesFu.instance; } }
    /// <summary>
    /// Within this data each CharID always appears with the same CharName: 0 with Kate, 1 with
    /// Pepa, 2 with Estela and 3 with Echo. CharEmotions is "0" on every line. Keep such pairs
    /// consistent when adding lines, because the two columns are stored separately and nothing
    /// checks that they agree.
    /// </summary>
    private DialoguesFu() {

        Rows.Add(new DialoguesFuRow(
        "tutorial_1_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_1_text_2",
        "0",
        "0",
        "Kate"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_2_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_2_text_2",
        "1",
        "0",
        "Pepa"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_3_text_1",
        "0",
        "0",
        "Kate"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_3_text_2",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_4_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_5_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_5_text_2",
        "3",
        "0",
        "Echo"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_5_text_3",
        "3",
        "0",
        "Echo"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_6_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_7_text_1",
        "3",
        "0",
        "Echo"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_8_text_1",
        "0",
        "0",
        "Kate"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_8_text_2",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_9_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_9_text_2",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_9_text_3",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_10_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_11_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_11_text_2",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_11_text_3",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_12_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_13_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_13_text_2",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_13_text_3",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_13_text_4",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_14_text_1",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_14_text_2",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_14_text_3",
        "2",
        "0",
        "Estela"    ));
        Rows.Add(new DialoguesFuRow(
        "tutorial_14_text_4",
        "2",
        "0",
        "Estela"    ));
    }

    /// <summary>
    /// Example: "tutorial_5_text_2" parses to 8, and Rows[8] is the Echo line with CharID "3".
    /// Names not in rowIds are logged and give null.
    /// </summary>
    public IGoogle2uRow GetGenRow( string in_RowString )
    {
        IGoogle2uRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }


    /// <summary>
    /// Indexes Rows by the enum's integer value and returns the row through the shared row
    /// interface.
    /// </summary>
    public IGoogle2uRow GetGenRow( rowIds in_RowID )
    {
        IGoogle2uRow row = null;
        try {
            row = Rows[(int)in_RowID];
        } catch (System.Collections.Generic.KeyNotFoundException e){
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }

    /// <summary>
    /// Typed form of the enum lookup for direct access to the character fields.
    /// </summary>
    public DialoguesFuRow GetRow( rowIds in_RowID )
    {
        DialoguesFuRow row = null;
        try {
            row = Rows[(int)in_RowID];
        } catch (System.Collections.Generic.KeyNotFoundException e){
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }

    /// <summary>
    /// Failed parses are logged and return null, so a caller that indexes a result without checking
    /// would fail on the next access.
    /// </summary>
    public DialoguesFuRow GetRow( string in_RowString )
    {
        DialoguesFuRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }
/// <summary>
/// The table is built on the first read of Instance and reused afterwards.
/// </summary>
private class NestedDialoguesFu { internal static readonly DialoguesFu instance = new DialoguesFu(); }

}


#endregion

#region Diorama
/// <summary>
/// Settings for one container as four text columns. The values are decimal text such as "0.15", so
/// callers must parse them into numbers.
/// </summary>
[System.Serializable]
public class DioramaRow : IGoogle2uRow
{
    public string _initialcap;
    public string _basetime;
    public string _pointssubt;
    public string _collect;

    /// <summary>
    /// __ID is dropped, and the four values are trimmed before being stored. A container's identity
    /// is only its index in Diorama.Rows.
    /// </summary>
    public DioramaRow(
        string __ID,
string __initialcap,
string __basetime,
string __pointssubt,
string __collect    )
    {
        _initialcap = __initialcap.Trim();
        _basetime = __basetime.Trim();
        _pointssubt = __pointssubt.Trim();
        _collect = __collect.Trim();
    }

     /// <summary>
     /// Four stored columns, at positions 0 to 3.
     /// </summary>
     public int Length { get { return 4; } }
    public string this[int i] { get {  return GetStringDataByIndex(i); } }

    /// <summary>
    /// The order is initialcap, basetime, pointssubt, collect. Other positions return an empty
    /// string.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
        string record = string.Empty;
        switch(index) {
            case 0: record = _initialcap.ToString(); break;
            case 1: record = _basetime.ToString(); break;
            case 2: record = _pointssubt.ToString(); break;
            case 3: record = _collect.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Names match the spreadsheet headers exactly and are case-sensitive. Unmatched names return an
/// empty string.
/// </summary>
public string GetStringData(string colID)
    {
        string record = string.Empty;
        switch(colID) {
            case "initialcap": record = _initialcap.ToString(); break;
            case "basetime": record = _basetime.ToString(); break;
            case "pointssubt": record = _pointssubt.ToString(); break;
            case "collect": record = _collect.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Produces "{initialcap : 90} {basetime : 40} {pointssubt : 0.15} {collect : 35} " for the gold
/// container row.
/// </summary>
public override string ToString ()
{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("{initialcap : "); sb.Append(_initialcap.ToString()); sb.Append("} ");
                sb.Append("{basetime : "); sb.Append(_basetime.ToString()); sb.Append("} ");
                sb.Append("{pointssubt : "); sb.Append(_pointssubt.ToString()); sb.Append("} ");
                sb.Append("{collect : "); sb.Append(_collect.ToString()); sb.Append("} ");
            return sb.ToString();
        }
    }




/// <summary>
/// Three container rows, one each for gold, pearl and energy, reached through a shared instance and
/// looked up in the same way as the other tables.
/// </summary>
public sealed class Diorama : IGoogle2uDB
{
    /// <summary>
    /// goldcontainer is 0, pearlcontainer 1 and energycontainer 2. These numbers are the list
    /// indexes.
    /// </summary>
    public enum rowIds
    {

        goldcontainer,
        pearlcontainer,
        energycontainer,
    }
    /// <summary>
    /// Parallel to rowIds and not read by this class.
    /// </summary>
    public string[] rowNames = {

        "goldcontainer",
        "pearlcontainer",
        "energycontainer",
    };

    /// <summary>
    /// Shared and mutable. Its order must track rowIds.
    /// </summary>
    public System.Collections.Generic.List<DioramaRow> Rows = new System.Collections.Generic.List<DioramaRow>();
    public static Diorama Instance { get { return NestedDiorama.instance; } }
    /// <summary>
    /// Every container uses the same pointssubt text, "0.15". The rows differ in initialcap,
    /// basetime and collect, for example gold has 90, 40 and 35 while energy has 3, 25 and 1.
    /// </summary>
    private Diorama() {

        Rows.Add(new DioramaRow(
        "goldcontainer",
        "90",
        "40",
        "0.15",
        "35"    ));
        Rows.Add(new DioramaRow(
        "pearlcontainer",
        "7",
        "60",
        "0.15",
        "1"    ));
        Rows.Add(new DioramaRow(
        "energycontainer",
        "3",
        "25",
        "0.15",
        "1"    ));
    }

    /// <summary>
    /// Example: "pearlcontainer" parses to 1 and returns the row with initialcap "7", basetime "60"
    /// and collect "1". Unknown names are logged and give null.
    /// </summary>
    public IGoogle2uRow GetGenRow( string in_RowString )
    {
        IGoogle2uRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }


    /// <summary>
    /// Casts the enum to int and indexes Rows, returning the row through the shared row interface.
    /// </summary>
    public IGoogle2uRow GetGenRow( rowIds in_RowID )
    {
        IGoogle2uRow row = null;
        try {
            row = Rows[(int)in_RowID];
        } catch (System.Collections.Generic.KeyNotFoundException e){
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }

    /// <summary>
    /// Typed enum lookup. For example, rowIds.energycontainer is 2 and gives initialcap "3".
    /// </summary>
    public DioramaRow GetRow( rowIds in_RowID )
    {
        DioramaRow row = null;
        try {
            row = Rows[(int)in_RowID];
        } catch (System.Collections.Generic.KeyNotFoundException e){
            UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
        }
        return row;
    }

    /// <summary>
    /// Any name that is not a rowIds member is logged and returns null rather than throwing to the
    /// caller.
    /// </summary>
    public DioramaRow GetRow( string in_RowString )
    {
        DioramaRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }
/// <summary>
/// The first read of Instance builds the table, and later reads reuse it.
/// </summary>
private class NestedDiorama { internal static readonly Diorama instance = new Diorama(); }

}


#endregion

#region TrengaAtributos
/// <summary>
/// One attribute record with nineteen text columns. Every value, including HP and PowerupTimes, is
/// kept as the string that was passed in, so numeric use needs parsing by the caller.
/// </summary>
[System.Serializable]
public class TrengaAtributosRow : IGoogle2uRow
{
    public string _Name;
    public string _ImageUrl1;
    public string _ImageUrl2;
    public string _ImageUrl3;
    public string _MaterialUrl;
    public string _MaskUrl1;
    public string _MaskUrl2;
    public string _MaskUrl3;
    public string _MaskRange;
    public string _Clamp;
    public string _GrayIntensity;
    public string _ColorBuddy;
    public string _Color2Buddy;
    public string _World;
    public string _HP;
    public string _PowerupID;
    public string _PowerupTimes;
    public string _Evolution_1;
    public string _Evolution_2;

    /// <summary>
    /// __ID is taken but dropped. Every other argument is trimmed and stored, so each one must be
    /// non-null.
    /// </summary>
    public TrengaAtributosRow(
        string __ID,
string __Name,
string __ImageUrl1,
string __ImageUrl2,
string __ImageUrl3,
string __MaterialUrl,
string __MaskUrl1,
string __MaskUrl2,
string __MaskUrl3,
string __MaskRange,
string __Clamp,
string __GrayIntensity,
string __ColorBuddy,
string __Color2Buddy,
string __World,
string __HP,
string __PowerupID,
string __PowerupTimes,
string __Evolution_1,
string __Evolution_2    )
    {
        _Name = __Name.Trim();
        _ImageUrl1 = __ImageUrl1.Trim();
        _ImageUrl2 = __ImageUrl2.Trim();
        _ImageUrl3 = __ImageUrl3.Trim();
        _MaterialUrl = __MaterialUrl.Trim();
        _MaskUrl1 = __MaskUrl1.Trim();
        _MaskUrl2 = __MaskUrl2.Trim();
        _MaskUrl3 = __MaskUrl3.Trim();
        _MaskRange = __MaskRange.Trim();
        _Clamp = __Clamp.Trim();
        _GrayIntensity = __GrayIntensity.Trim();
        _ColorBuddy = __ColorBuddy.Trim();
        _Color2Buddy = __Color2Buddy.Trim();
        _World = __World.Trim();
        _HP = __HP.Trim();
        _PowerupID = __PowerupID.Trim();
        _PowerupTimes = __PowerupTimes.Trim();
        _Evolution_1 = __Evolution_1.Trim();
        _Evolution_2 = __Evolution_2.Trim();
    }

     /// <summary>
     /// Nineteen stored columns, at positions 0 to 18. Name is at 0 and Evolution_2 at 18.
     /// </summary>
     public int Length { get { return 19; } }
    public string this[int i] { get {  return GetStringDataByIndex(i); } }

    /// <summary>
    /// Follows the constructor's order. For example, index 14 gives _HP and 13 gives _World. An
    /// out-of-range index returns an empty string.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
        string record = string.Empty;
        switch(index) {
            case 0: record = _Name.ToString(); break;
            case 1: record = _ImageUrl1.ToString(); break;
            case 2: record = _ImageUrl2.ToString(); break;
            case 3: record = _ImageUrl3.ToString(); break;
            case 4: record = _MaterialUrl.ToString(); break;
            case 5: record = _MaskUrl1.ToString(); break;
            case 6: record = _MaskUrl2.ToString(); break;
            case 7: record = _MaskUrl3.ToString(); break;
            case 8: record = _MaskRange.ToString(); break;
            case 9: record = _Clamp.ToString(); break;
            case 10: record = _GrayIntensity.ToString(); break;
            case 11: record = _ColorBuddy.ToString(); break;
            case 12: record = _Color2Buddy.ToString(); break;
            case 13: record = _World.ToString(); break;
            case 14: record = _HP.ToString(); break;
            case 15: record = _PowerupID.ToString(); break;
            case 16: record = _PowerupTimes.ToString(); break;
            case 17: record = _Evolution_1.ToString(); break;
            case 18: record = _Evolution_2.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Column names must match exactly, including case and underscores such as "Evolution_1". Any other
/// name returns an empty string.
/// </summary>
public string GetStringData(string colID)
    {
        string record = string.Empty;
        switch(colID) {
            case "Name": record = _Name.ToString(); break;
            case "ImageUrl1": record = _ImageUrl1.ToString(); break;
            case "ImageUrl2": record = _ImageUrl2.ToString(); break;
            case "ImageUrl3": record = _ImageUrl3.ToString(); break;
            case "MaterialUrl": record = _MaterialUrl.ToString(); break;
            case "MaskUrl1": record = _MaskUrl1.ToString(); break;
            case "MaskUrl2": record = _MaskUrl2.ToString(); break;
            case "MaskUrl3": record = _MaskUrl3.ToString(); break;
            case "MaskRange": record = _MaskRange.ToString(); break;
            case "Clamp": record = _Clamp.ToString(); break;
            case "GrayIntensity": record = _GrayIntensity.ToString(); break;
            case "ColorBuddy": record = _ColorBuddy.ToString(); break;
            case "Color2Buddy": record = _Color2Buddy.ToString(); break;
            case "World": record = _World.ToString(); break;
            case "HP": record = _HP.ToString(); break;
            case "PowerupID": record = _PowerupID.ToString(); break;
            case "PowerupTimes": record = _PowerupTimes.ToString(); break;
            case "Evolution_1": record = _Evolution_1.ToString(); break;
            case "Evolution_2": record = _Evolution_2.ToString(); break;
        }
        return record;
    }

/// <summary>
/// Writes every column as "{Header : value} " in positional order, producing one long line meant
/// for logging a whole record.
/// </summary>
public override string ToString ()
{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("{Name : "); sb.Append(_Name.ToString()); sb.Append("} ");
                sb.Append("{ImageUrl1 : "); sb.Append(_ImageUrl1.ToString()); sb.Append("} ");
                sb.Append("{ImageUrl2 : "); sb.Append(_ImageUrl2.ToString()); sb.Append("} ");
                sb.Append("{ImageUrl3 : "); sb.Append(_ImageUrl3.ToString()); sb.Append("} ");
                sb.Append("{MaterialUrl : "); sb.Append(_MaterialUrl.ToString()); sb.Append("} ");
                sb.Append("{MaskUrl1 : "); sb.Append(_MaskUrl1.ToString()); sb.Append("} ");
                sb.Append("{MaskUrl2 : "); sb.Append(_MaskUrl2.ToString()); sb.Append("} ");
                sb.Append("{MaskUrl3 : "); sb.Append(_MaskUrl3.ToString()); sb.Append("} ");
                sb.Append("{MaskRange : "); sb.Append(_MaskRange.ToString()); sb.Append("} ");
                sb.Append("{Clamp : "); sb.Append(_Clamp.ToString()); sb.Append("} ");
                sb.Append("{GrayIntensity : "); sb.Append(_GrayIntensity.ToString()); sb.Append("} ");
                sb.Append("{ColorBuddy : "); sb.Append(_ColorBuddy.ToString()); sb.Append("} ");
                sb.Append("{Color2Buddy : "); sb.Append(_Color2Buddy.ToString()); sb.Append("} ");
                sb.Append("{World : "); sb.Append(_World.ToString()); sb.Append("} ");
                sb.Append("{HP : "); sb.Append(_HP.ToString()); sb.Append("} ");
                sb.Append("{PowerupID : "); sb.Append(_PowerupID.ToString()); sb.Append("} ");
                sb.Append("{PowerupTimes : "); sb.Append(_PowerupTimes.ToString()); sb.Append("} ");
                sb.Append("{Evolution_1 : "); sb.Append(_Evolution_1.ToString()); sb.Append("} ");
                sb.Append("{Evolution_2 : "); sb.Append(_Evolution_2.ToString()); sb.Append("} ");
            return sb.ToString();
        }
    }




/// <summary>
/// The 25 creatures, char_1_1 through char_5_5, each with its name, art names, shader values,
/// colors, life, power-up and evolution levels. The art names are built from the id and the stage,
/// so they tell both apart. Built once and shared through Instance.
/// </summary>
public sealed class TrengaAtributos : IGoogle2uDB
{
    /// <summary>
    /// char_1_1 is 0 and char_5_5 is 24, so char_x_y sits at 5 * (x - 1) + (y - 1). These numbers
    /// are the list indexes.
    /// </summary>
    public enum rowIds
    {

        char_1_1,
        char_1_2,
        char_1_3,
        char_1_4,
        char_1_5,
        char_2_1,
        char_2_2,
        char_2_3,
        char_2_4,
        char_2_5,
        char_3_1,
        char_3_2,
        char_3_3,
        char_3_4,
        char_3_5,
        char_4_1,
        char_4_2,
        char_4_3,
        char_4_4,
        char_4_5,
        char_5_1,
        char_5_2,
        char_5_3,
        char_5_4,
        char_5_5,
    }
    /// <summary>
    /// Shared and mutable. Its order must track rowIds.
    /// </summary>
    public System.Collections.Generic.List<TrengaAtributosRow> Rows = new System.Collections.Generic.List<TrengaAtributosRow>();
    public static TrengaAtributos Instance { get { return NestedTrengaAtributos.instance; } }
    /// <summary>
    /// Every creature shares MaskRange "0.5", Clamp "0.8", GrayIntensity "0.3", World "world1" and
    /// evolution levels 5 and 10. The group x of char_x_y gives the color and PowerupID, and HP is
    /// 10 * x + y, so char_4_2 has PowerupID "4" and HP "42".
    /// </summary>
    private TrengaAtributos() {

        Rows.Add(new TrengaAtributosRow("char_1_1", "ECCO", "char_1_1_1", "char_1_1_2", "char_1_1_3", "char_1_1_material", "char_1_1_mask1", "char_1_1_mask2", "char_1_1_mask3", "0.5", "0.8", "0.3", "FF8000", "FFFFFF", "world1", "11", "1", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_1_2", "STOVES", "char_1_2_1", "char_1_2_2", "char_1_2_3", "char_1_2_material", "char_1_2_mask1", "char_1_2_mask2", "char_1_2_mask3", "0.5", "0.8", "0.3", "FF8000", "FFFFFF", "world1", "12", "1", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_1_3", "THI", "char_1_3_1", "char_1_3_2", "char_1_3_3", "char_1_3_material", "char_1_3_mask1", "char_1_3_mask2", "char_1_3_mask3", "0.5", "0.8", "0.3", "FF8000", "FFFFFF", "world1", "13", "1", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_1_4", "CHANTAL", "char_1_4_1", "char_1_4_2", "char_1_4_3", "char_1_4_material", "char_1_4_mask1", "char_1_4_mask2", "char_1_4_mask3", "0.5", "0.8", "0.3", "FF8000", "FFFFFF", "world1", "14", "1", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_1_5", "PHELPS", "char_1_5_1", "char_1_5_2", "char_1_5_3", "char_1_5_material", "char_1_5_mask1", "char_1_5_mask2", "char_1_5_mask3", "0.5", "0.8", "0.3", "FF8000", "FFFFFF", "world1", "15", "1", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_2_1", "ZIZOU", "char_2_1_1", "char_2_1_2", "char_2_1_3", "char_2_1_material", "char_2_1_mask1", "char_2_1_mask2", "char_2_1_mask3", "0.5", "0.8", "0.3", "3080FF", "FFFFFF", "world1", "21", "2", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_2_2", "JASON", "char_2_2_1", "char_2_2_2", "char_2_2_3", "char_2_2_material", "char_2_2_mask1", "char_2_2_mask2", "char_2_2_mask3", "0.5", "0.8", "0.3", "3080FF", "FFFFFF", "world1", "22", "2", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_2_3", "PEPE", "char_2_3_1", "char_2_3_2", "char_2_3_3", "char_2_3_material", "char_2_3_mask1", "char_2_3_mask2", "char_2_3_mask3", "0.5", "0.8", "0.3", "3080FF", "FFFFFF", "world1", "23", "2", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_2_4", "GARFIELD", "char_2_4_1", "char_2_4_2", "char_2_4_3", "char_2_4_material", "char_2_4_mask1", "char_2_4_mask2", "char_2_4_mask3", "0.5", "0.8", "0.3", "3080FF", "FFFFFF", "world1", "24", "2", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_2_5", "GRUMPY", "char_2_5_1", "char_2_5_2", "char_2_5_3", "char_2_5_material", "char_2_5_mask1", "char_2_5_mask2", "char_2_5_mask3", "0.5", "0.8", "0.3", "3080FF", "FFFFFF", "world1", "25", "2", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_3_1", "OASIS", "char_3_1_1", "char_3_1_2", "char_3_1_3", "char_3_1_material", "char_3_1_mask1", "char_3_1_mask2", "char_3_1_mask3", "0.5", "0.8", "0.3", "40C040", "FFFFFF", "world1", "31", "3", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_3_2", "JOVI", "char_3_2_1", "char_3_2_2", "char_3_2_3", "char_3_2_material", "char_3_2_mask1", "char_3_2_mask2", "char_3_2_mask3", "0.5", "0.8", "0.3", "40C040", "FFFFFF", "world1", "32", "3", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_3_3", "KISS", "char_3_3_1", "char_3_3_2", "char_3_3_3", "char_3_3_material", "char_3_3_mask1", "char_3_3_mask2", "char_3_3_mask3", "0.5", "0.8", "0.3", "40C040", "FFFFFF", "world1", "33", "3", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_3_4", "LED", "char_3_4_1", "char_3_4_2", "char_3_4_3", "char_3_4_material", "char_3_4_mask1", "char_3_4_mask2", "char_3_4_mask3", "0.5", "0.8", "0.3", "40C040", "FFFFFF", "world1", "34", "3", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_3_5", "SABBATH", "char_3_5_1", "char_3_5_2", "char_3_5_3", "char_3_5_material", "char_3_5_mask1", "char_3_5_mask2", "char_3_5_mask3", "0.5", "0.8", "0.3", "40C040", "FFFFFF", "world1", "35", "3", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_4_1", "CATARINA", "char_4_1_1", "char_4_1_2", "char_4_1_3", "char_4_1_material", "char_4_1_mask1", "char_4_1_mask2", "char_4_1_mask3", "0.5", "0.8", "0.3", "00C0C0", "FFFFFF", "world1", "41", "4", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_4_2", "BRUNINHA", "char_4_2_1", "char_4_2_2", "char_4_2_3", "char_4_2_material", "char_4_2_mask1", "char_4_2_mask2", "char_4_2_mask3", "0.5", "0.8", "0.3", "00C0C0", "FFFFFF", "world1", "42", "4", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_4_3", "MARCELLA", "char_4_3_1", "char_4_3_2", "char_4_3_3", "char_4_3_material", "char_4_3_mask1", "char_4_3_mask2", "char_4_3_mask3", "0.5", "0.8", "0.3", "00C0C0", "FFFFFF", "world1", "43", "4", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_4_4", "ZEZA", "char_4_4_1", "char_4_4_2", "char_4_4_3", "char_4_4_material", "char_4_4_mask1", "char_4_4_mask2", "char_4_4_mask3", "0.5", "0.8", "0.3", "00C0C0", "FFFFFF", "world1", "44", "4", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_4_5", "LOUISE", "char_4_5_1", "char_4_5_2", "char_4_5_3", "char_4_5_material", "char_4_5_mask1", "char_4_5_mask2", "char_4_5_mask3", "0.5", "0.8", "0.3", "00C0C0", "FFFFFF", "world1", "45", "4", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_5_1", "LUCIA", "char_5_1_1", "char_5_1_2", "char_5_1_3", "char_5_1_material", "char_5_1_mask1", "char_5_1_mask2", "char_5_1_mask3", "0.5", "0.8", "0.3", "C040C0", "FFFFFF", "world1", "51", "5", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_5_2", "FROST", "char_5_2_1", "char_5_2_2", "char_5_2_3", "char_5_2_material", "char_5_2_mask1", "char_5_2_mask2", "char_5_2_mask3", "0.5", "0.8", "0.3", "C040C0", "FFFFFF", "world1", "52", "5", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_5_3", "JAM", "char_5_3_1", "char_5_3_2", "char_5_3_3", "char_5_3_material", "char_5_3_mask1", "char_5_3_mask2", "char_5_3_mask3", "0.5", "0.8", "0.3", "C040C0", "FFFFFF", "world1", "53", "5", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_5_4", "NERISSA", "char_5_4_1", "char_5_4_2", "char_5_4_3", "char_5_4_material", "char_5_4_mask1", "char_5_4_mask2", "char_5_4_mask3", "0.5", "0.8", "0.3", "C040C0", "FFFFFF", "world1", "54", "5", "3", "5", "10"));
        Rows.Add(new TrengaAtributosRow("char_5_5", "MISSAE", "char_5_5_1", "char_5_5_2", "char_5_5_3", "char_5_5_material", "char_5_5_mask1", "char_5_5_mask2", "char_5_5_mask3", "0.5", "0.8", "0.3", "C040C0", "FFFFFF", "world1", "55", "5", "3", "5", "10"));
    }

    /// <summary>
    /// Example: "char_1_1" parses to 0 and returns the row named "ECCO". Unknown names are logged
    /// and give null.
    /// </summary>
    public TrengaAtributosRow GetRow( string in_RowString )
    {
        TrengaAtributosRow row = null;
        try {
            row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
        } catch (ArgumentException) {
            UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
        }
        return row;
    }
/// <summary>
/// The first read of Instance builds the table, and later reads reuse it.
/// </summary>
private class NestedTrengaAtributos { internal static readonly TrengaAtributos instance = new TrengaAtributos(); }

}


#endregion

}
