/*
 * Checks generated spreadsheet tables through dynamic, so one theory can run over table types that
 * share no declared interface. Each table is a singleton reached through Instance. A row is looked
 * up by its nested rowIds enum member or by name, and a cell is then read by position, by column
 * header, through the indexer and inside ToString. Other tests cross-check ids shared by the
 * creature tables, require an unknown name to be logged and return null, and read enUSRow values
 * built without a table.
 */
using System;
using Google2u;
using Xunit;

public class SheetTests
{
    /// <summary>
    /// Each entry is a table, a row name, a column position, a column header and the expected text.
    /// The position and the header must name the same cell: for example, row Day1 of
    /// DailyRewardSheet holds 500 at position 1 under AMOUNT.
    /// </summary>
    public static TheoryData<object, string, int, string, string> Tables = new TheoryData<object, string, int, string, string>
    {
        { DailyRewardSheet.Instance, "Day1", 1, "AMOUNT", "500" },
        { DialoguesFu.Instance, "tutorial_1_text_1", 2, "CharName", "Estela" },
        { Diorama.Instance, "pearlcontainer", 0, "initialcap", "7" },
        { BuddyPowersspreadsheetDesign.Instance, "char_2_1", 0, "NOME", "ZIZOU" },
        { BuddySortedSpreadsheet.Instance, "buddy_9", 0, "BUDDYID", "char_4_2" },
        { TrengaLevels_limiter.Instance, "world2", 0, "LIMIT", "17" },
        { TrengaStore.Instance, "gold1", 1, "amount", "2000" },
        { Trenga_chests.Instance, "C3", 0, "cooldown", "48:00:00" },
    };

    [Theory]
    [MemberData(nameof(Tables))]
    public void A_row_is_found_by_id_and_by_name_and_read_by_position_and_column(object table, string rowName, int index, string column, string value)
    {
        dynamic sheet = table;
        // Enum.Parse throws unless rowName matches a rowIds member exactly, case included, so a
        // bad entry fails here rather than in an assertion.
        dynamic id = Enum.Parse(table.GetType().GetNestedType("rowIds"), rowName);
        dynamic row = sheet.GetRow(id);

        // Same rather than Equal: the enum, name and GetGenRow lookups must all return the one row
        // instance.
        Assert.Same(row, sheet.GetRow(rowName));
        Assert.Same(row, sheet.GetGenRow(rowName));
        Assert.Equal(value, row.GetStringDataByIndex(index));
        Assert.Equal(value, row[index]);
        Assert.Equal(value, row.GetStringData(column));
        Assert.Contains("{" + column + " : " + value + "}", row.ToString());
    }

    [Fact]
    public void The_creature_sheets_agree_on_each_id()
    {
        var attributes = TrengaAtributos.Instance.GetRow("char_4_2");

        Assert.Equal(BuddyPowersspreadsheetDesign.Instance.GetRow("char_4_2")._NOME, attributes._Name);
        Assert.Equal("4", attributes.GetStringData("PowerupID"));
        Assert.Equal("42", attributes[14]);
        Assert.Same(BuddyPowersspreadsheet.Instance.Rows[19], BuddyPowersspreadsheet.Instance.GetRow("char_4_5"));
        Assert.Equal("500", BuddieEvolutionSheet.Instance.GetRow(BuddieEvolutionSheet.rowIds.evolutionLv_2)._cost);
    }

    public static TheoryData<object> Named = new TheoryData<object>
    {
        DailyRewardSheet.Instance, DialoguesFu.Instance, Diorama.Instance, TrengaAtributos.Instance, BuddyPowersspreadsheet.Instance,
        BuddyPowersspreadsheetDesign.Instance, BuddySortedSpreadsheet.Instance, TrengaLevels_limiter.Instance, TrengaStore.Instance, Trenga_chests.Instance,
    };

    [Theory]
    [MemberData(nameof(Named))]
    public void A_bad_name_is_logged_and_gives_null(object table)
    {
        dynamic sheet = table;
        // A non-null start value lets Assert.Null prove that GetRow really assigned null.
        object row = "unset";
        var output = Game.Output(() => row = sheet.GetRow("Char_1_1"));

        Assert.Null(row);
        Assert.Contains("Char_1_1 is not a member of the rowIds enumeration.", output);
    }

    [Fact]
    public void Rows_without_a_table_read_by_position_and_column()
    {
        var english = new enUSRow("menu_play", " Play ");

        Assert.Equal("Play", english.GetStringDataByIndex(0));
        Assert.Equal("Play", english.GetStringData("TEXT"));
        // Header lookup is case-sensitive, and " Play " is read back trimmed; a miss by header or
        // by position gives an empty string.
        Assert.Equal("", english.GetStringData("text"));
        Assert.Equal("", english[1]);
    }
}
