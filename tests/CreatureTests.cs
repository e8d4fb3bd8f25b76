/*
 * Checks a creature card's behaviour from saved data alone. Each test builds a fresh GamePlay
 * scene through Game.Load with chosen saved keys, then reads the card's fields, the components on
 * its object, and the Animator flags that the card sets. Cards are looked up by object name, which
 * is the creature id. The sections cover the painted look and cover, team life, the evolution
 * popup, the evolution timer, the end of an evolution, and the look shown for the next level.
 * Stage numbers in the expected sprite names follow one rule throughout: levels 1–4 give stage 1,
 * levels 5–9 give stage 2, and level 10 and above give stage 3.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CreatureTests
{
    static Buddies Card(string id) { return Game.Find<Buddies>(id); }

    static Animator Anim(string id) { return Game.Find<Animator>(id); }

    /// <summary>
    /// Builds saved pairs that mark each comma-separated id as owned, with value int 1, and then
    /// appends the extra pairs. RemoveEmptyEntries makes an empty string produce no owned keys,
    /// which is how the empty row of the team-life theory gets a scene with no cards.
    /// </summary>
    static (string, object)[] Owned(string ids, params (string, object)[] more)
    {
        return ids.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(id => ("Trenga_mybuddies_" + id, (object)1)).Concat(more).ToArray();
    }

    /// <summary>An evolution end time that many seconds from now, taken early in a second so that
    /// the card's own clock reads the same second.</summary>
    static string At(int seconds)
    {
        while (DateTime.Now.Millisecond > 300) Thread.Sleep(10);
        // The seconds format drops the milliseconds, so the card reads back a whole-second end
        // time. Because the wait above starts in the first 300 ms of a second, "now" still falls
        // in that same second when the card loads.
        return DateTime.Now.AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// The sprite and its mask must come from the same stage. A card showing stage 2 loads
    /// "Characters/&lt;id&gt;_2" and "Characters/&lt;id&gt;_mask2".
    /// </summary>
    static void AssertStage(GradientImage image, string id, int stage)
    {
        Assert.Equal("Characters/" + id + "_" + stage, image.sprite.name);
        Assert.Equal("Characters/" + id + "_mask" + stage, image.mask.name);
    }

    /// <summary>
    /// Checks the shader settings that every painted card shares, plus one tint given as r, g, b.
    /// Alpha must be 1, and color2 must be plain white.
    /// </summary>
    static void AssertPainted(GradientImage image, string id, float r, float g, float b)
    {
        Assert.Equal("Characters/" + id + "_material", image.material.name);
        Assert.Equal(0.5f, image.m_maskRange);
        Assert.Equal(0.8f, image.m_Clamp);
        Assert.Equal(0.3f, image.m_grayIntensity);
        Assert.True(image.grayScale);
        Assert.Equal((r, g, b, 1f), (image.color.r, image.color.g, image.color.b, image.color.a));
        Assert.Equal((1f, 1f, 1f, 1f), (image.color2.r, image.color2.g, image.color2.b, image.color2.a));
    }

    // Creature card

    [Fact]
    public void An_owned_card_paints_the_stage_of_its_saved_level_and_becomes_tappable()
    {
        // Level 5 falls in stage 2, so the sprite and mask end in 2.
        Game.Load(Owned("char_2_3", ("Trenga_buddylevel_char_2_3", 5)));
        var card = Card("char_2_3");

        // These values are read straight from the card after load. The tuple gives one failure
        // message that shows all four values together.
        Assert.Equal((23, 2, 3, "PEPE"), (card.buddylife, card.powerupID, card.poweruptimes, card.buddyname));
        AssertStage(card.charimage, "char_2_3", 2);
        AssertPainted(card.charimage, "char_2_3", 0x30 / 255f, 0x80 / 255f, 1f);
        Assert.True(card.GetComponent<Button>().interactable);
        // The GradientImage on the card's own object is the cover. When it is disabled, the
        // creature art underneath can be seen.
        Assert.False(card.GetComponent<GradientImage>().enabled);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(4, 1)]
    [InlineData(9, 2)]
    [InlineData(10, 3)]
    public void Each_stage_of_an_owned_card_turns_its_cover_off(int level, int stage)
    {
        // The theory rows cover both edges of stage 1 (levels 1 and 4), the top of stage 2 (level
        // 9) and the start of stage 3 (level 10).
        Game.Load(Owned("char_1_1", ("Trenga_buddylevel_char_1_1", level)));
        var card = Card("char_1_1");

        AssertStage(card.charimage, "char_1_1", stage);
        Assert.True(card.GetComponent<Button>().interactable);
        Assert.False(card.GetComponent<GradientImage>().enabled);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(5, 2)]
    [InlineData(10, 3)]
    public void A_card_not_owned_keeps_its_cover_on(int level, int stage)
    {
        // Only the level is saved, with no ownership key. The card still paints its stage, but the
        // cover stays on and the button cannot be pressed.
        Game.Load(("Trenga_buddylevel_char_3_4", level));
        var card = Card("char_3_4");

        AssertStage(card.charimage, "char_3_4", stage);
        Assert.False(card.GetComponent<Button>().interactable);
        Assert.True(card.GetComponent<GradientImage>().enabled);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    public void A_card_without_an_id_loads_nothing(string id)
    {
        Game.Load();
        // A fresh card is cloned from the manager's prefab so that its id can be set before it
        // first runs. It is then activated and stepped one frame, which gives it the chance to
        // load.
        var card = UnityEngine.Object.Instantiate(Game.Find<BuddiesManager>("BuddiesManager").buddyprefab).GetComponent<Buddies>();
        card.buddieID = id;
        card.gameObject.SetActive(true);
        Engine.Step(Engine.Frame);

        // A null id and an empty id both leave every field at its default: life 0, no name and no
        // sprite.
        Assert.Equal((0, null, null), (card.buddylife, card.buddyname, card.charimage.sprite));
        Assert.False(card.GetComponent<Button>().interactable);
    }

    // Team life

    [Fact]
    public void Team_life_is_the_sum_of_the_three_strongest_cards()
    {
        // Four cards are owned, so one of them must be left out of the sum.
        Game.Load(Owned("char_1_1,char_2_3,char_4_2,char_5_5"));
        var scroll = Game.Find<BuddyScroll>("Content");
        // Team life stays 0 until SetMaxLifeBuddies is called. Loading alone does not fill it in.
        Assert.Equal(0, scroll.GetMaxHp());

        scroll.SetMaxLifeBuddies();

        // The sum of the three largest lives is 55 + 42 + 23 = 120. The char_1_1 card is the one
        // left out.
        Assert.Equal(55 + 42 + 23, scroll.GetMaxHp());
    }

    [Theory]
    [InlineData("char_3_1,char_1_2", 43)]
    [InlineData("char_3_1", 31)]
    [InlineData("", 0)]
    public void Team_life_with_fewer_than_three_cards_sums_them_all(string ids, int life)
    {
        // With two cards, the expected total 43 is 31 plus the life of char_1_2. With no cards,
        // the total is 0.
        Game.Load(Owned(ids));
        var scroll = Game.Find<BuddyScroll>("Content");

        scroll.SetMaxLifeBuddies();

        Assert.Equal(life, scroll.GetMaxHp());
    }

    // Evolution popup

    [Fact]
    public void The_first_evolution_popup_opens_when_affordable_and_ends_the_tanks_tutorial()
    {
        // This row holds the least that opens the popup before the tutorial step: 500 coins, 1
        // pearl, and no other creature above level 1.
        Game.Load(Owned("char_1_1", ("Trenga_coins", 500), ("Trenga_pearl", 1)));

        // Game.Output captures what the engine prints, so the click sound can be checked.
        var output = Game.Output(() => GameObject.Find("char_1_1").SendMessage("PopupEvolution"));

        var evolution = UnityEngine.Object.FindObjectOfType<BuddieEvolution>();
        Assert.True(evolution.popup.activeSelf);
        Assert.Equal(("LV 1", "LV 2"), (evolution.actualLevel.text, evolution.nextLevel.text));
        // Opening the first evolution hides the tanks' creature tutorial.
        Assert.False(UnityEngine.Object.FindObjectOfType<TanksManager>().buddyTutorial.activeSelf);
        Assert.Contains("AudioSFX sound Audio/click2", output);
    }

    [Theory]
    [InlineData(499, 1, 1)]
    [InlineData(500, 0, 1)]
    [InlineData(500, 1, 2)]
    public void Before_the_tutorial_step_the_popup_stays_shut_unless_coins_pearl_and_no_evolved_creature(int coins, int pearl, int otherLevel)
    {
        // Each row takes away one condition from the opening case. Row one has one coin too few,
        // row two has no pearl, and row three has char_5_5 already at level 2.
        Game.Load(Owned("char_1_1", ("Trenga_coins", coins), ("Trenga_pearl", pearl), ("Trenga_buddylevel_char_5_5", otherLevel)));

        var output = Game.Output(() => GameObject.Find("char_1_1").SendMessage("PopupEvolution"));

        Assert.False(UnityEngine.Object.FindObjectOfType<BuddieEvolution>().popup.activeSelf);
        Assert.True(UnityEngine.Object.FindObjectOfType<TanksManager>().buddyTutorial.activeSelf);
        Assert.DoesNotContain("click2", output);
    }

    [Fact]
    public void After_the_tutorial_step_the_popup_always_opens()
    {
        // Once "Trenga_tutorial_0" is saved, the popup opens even with no coins and with another
        // creature already evolved. The popup then shows the current level 3 and the next level 4.
        Game.Load(Owned("char_1_1", ("Trenga_tutorial_0", 1), ("Trenga_buddylevel_char_1_1", 3), ("Trenga_buddylevel_char_5_5", 2)));

        GameObject.Find("char_1_1").SendMessage("PopupEvolution");

        var evolution = UnityEngine.Object.FindObjectOfType<BuddieEvolution>();
        Assert.True(evolution.popup.activeSelf);
        Assert.Equal(("LV 3", "LV 4"), (evolution.actualLevel.text, evolution.nextLevel.text));
        Assert.True(UnityEngine.Object.FindObjectOfType<TanksManager>().buddyTutorial.activeSelf);
    }

    // Evolution timer

    [Fact]
    public void A_finished_evolution_marks_the_card_ready()
    {
        // The end time is five seconds in the past, so the evolution has already finished when the
        // scene loads.
        Game.Load(("Trenga_evolution_char_1_1", At(-5)));

        Assert.True(Anim("char_1_1").GetBool("ready"));
        Assert.False(Anim("char_1_1").GetBool("showclock"));
    }

    [Fact]
    public void A_running_evolution_shows_the_clock_and_counts_the_seconds_to_ready()
    {
        // The end time is five seconds ahead, so the slider's maxValue becomes the 5 seconds still
        // to go.
        Game.Load(("Trenga_evolution_char_1_1", At(5)));
        var anim = Anim("char_1_1");
        var slider = Card("char_1_1").buddytimerslider;
        Assert.True(anim.GetBool("showclock"));
        Assert.Equal(5, slider.maxValue);

        // After 4.5 s the slider shows the 4 whole seconds that have passed, and the card is not
        // yet ready.
        Engine.Run(4.5f);
        Assert.Equal(4, slider.value);
        Assert.False(anim.GetBool("ready"));

        // At 5.5 s the full 5 seconds have passed. The clock is swapped for the ready flag.
        Engine.Run(1);
        Assert.Equal(5, slider.value);
        Assert.True(anim.GetBool("ready"));
        Assert.False(anim.GetBool("showclock"));
    }

    [Fact]
    public void Without_a_saved_end_time_the_card_shows_no_timer()
    {
        Game.Load(Owned("char_1_1"));

        Engine.Run(2);

        Assert.False(Anim("char_1_1").GetBool("ready"));
        Assert.False(Anim("char_1_1").GetBool("showclock"));
        // The slider stays at its default of 0 because no timer ever starts.
        Assert.Equal(0, Card("char_1_1").buddytimerslider.value);
    }

    // Evolution end

    [Fact]
    public void Evolution_end_levels_up_the_card_and_clears_its_timer()
    {
        // The card is at level 5 with a finished timer. EvolutionFX is sent directly, without the
        // popup.
        Game.Load(Owned("char_1_1", ("Trenga_buddylevel_char_1_1", 5), ("Trenga_evolution_char_1_1", At(-5))));
        var anim = Anim("char_1_1");

        GameObject.Find("char_1_1").SendMessage("EvolutionFX");

        Assert.Equal((true, false, false), (anim.GetBool("levelup"), anim.GetBool("ready"), anim.GetBool("showclock")));
        AssertStage(Card("char_1_1").charimage, "char_1_1", 2);
        Assert.Equal("LV 5", Card("char_1_1").buddyevolutionNextLevel.text);
        // Tank points start unset and gain 1 at level 5. The compare allows 4 decimal places for
        // float rounding.
        Assert.Equal(1f, PlayerPrefs.GetFloat("Trenga_buddiestankpoints"), 4);
        Assert.True(UnityEngine.Object.FindObjectOfType<TanksManager>().buddyTutorialPart3.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Trenga_tutorial_0"));
        // The saved end time is deleted, so the timer does not run again on the next load.
        Assert.False(PlayerPrefs.HasKey("Trenga_evolution_char_1_1"));
    }

    [Theory]
    [InlineData(10, 1.3f)]
    [InlineData(7, 0.1f)]
    public void Evolution_end_adds_the_tank_points_of_the_level(int level, float points)
    {
        // The starting value of 2 shows that points are added to what is saved, not written over
        // it. For example, level 10 gives 2 + 1.3 = 3.3.
        Game.Load(Owned("char_1_1", ("Trenga_buddylevel_char_1_1", level), ("Trenga_buddiestankpoints", 2f)));

        GameObject.Find("char_1_1").SendMessage("EvolutionFX");

        Assert.Equal(2 + points, PlayerPrefs.GetFloat("Trenga_buddiestankpoints"), 4);
    }

    [Fact]
    public void After_the_tutorial_step_evolution_end_leaves_the_tutorial_hidden()
    {
        // With the tutorial step already saved, part 3 of the tanks tutorial is not shown again.
        Game.Load(Owned("char_1_1", ("Trenga_buddylevel_char_1_1", 5), ("Trenga_tutorial_0", 1)));

        GameObject.Find("char_1_1").SendMessage("EvolutionFX");

        Assert.False(UnityEngine.Object.FindObjectOfType<TanksManager>().buddyTutorialPart3.activeSelf);
    }

    // Look of the next level

    [Fact]
    public void The_popup_paints_the_next_stage_look()
    {
        // Level 4 is the last level of stage 1. The next level, 5, starts stage 2, so the popup's
        // image loads stage 2 with the next-level tint.
        Game.Load(Owned("char_1_1", ("Trenga_tutorial_0", 1), ("Trenga_buddylevel_char_1_1", 4)));

        GameObject.Find("char_1_1").SendMessage("PopupEvolution");

        var image = UnityEngine.Object.FindObjectOfType<BuddieEvolution>().nextImage;
        AssertStage(image, "char_1_1", 2);
        AssertPainted(image, "char_1_1", 1f, 0x80 / 255f, 0f);
    }

    /// <summary>
    /// The columns are the saved level, the level passed in, the next level passed in, and the
    /// stage expected. In row one, levels 1 and 4 share stage 1, so the card's current look is
    /// copied, and that look is stage 2 from the saved level 7. In row four, levels 5 and 4 differ
    /// in stage, so stage 1 of the next level is loaded, even though the saved level would give
    /// stage 2.
    /// </summary>
    [Theory]
    [InlineData(7, 1, 4, 2)]
    [InlineData(1, 5, 9, 1)]
    [InlineData(1, 10, 11, 1)]
    [InlineData(7, 5, 4, 1)]
    [InlineData(1, 4, 5, 2)]
    [InlineData(1, 9, 10, 3)]
    public void Within_a_stage_the_current_look_is_copied_else_the_next_stage_is_loaded(int saved, int level, int next, int stage)
    {
        Game.Load(Owned("char_1_1", ("Trenga_buddylevel_char_1_1", saved)));
        var image = UnityEngine.Object.FindObjectOfType<BuddieEvolution>().nextImage;

        // The method paints the image it is given, so the test can pass in the popup's nextImage
        // without opening the popup.
        Card("char_1_1").ONBuddyEvolution(level, next, image);

        AssertStage(image, "char_1_1", stage);
        AssertPainted(image, "char_1_1", 1f, 0x80 / 255f, 0f);
    }
}
