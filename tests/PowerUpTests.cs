/*
 * Checks the two power-ups, heal and switch, along with the companion's share in them. Each test
 * loads a fresh scene with chosen charge counts and tutorial keys, then calls the PowerUps
 * component either directly or through SendMessage. It then checks the game state, the saved
 * counts, and what the engine prints. A power-up locks the power-ups for 3 s and then returns the
 * game to choicepiece. The first use of each power-up plays its tutorial unless its tutorial key
 * is already saved.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PowerUpTests
{
    /// <summary>
    /// These properties look up the object again on every access.
    /// </summary>
    static PowerUps Power { get { return Game.Find<PowerUps>("PowerUps"); } }
    static GameManager Manager { get { return Game.Find<GameManager>("GameManager"); } }
    static UI_manager Ui { get { return Game.Find<UI_manager>("UI_manager"); } }
    static PieceManager Pieces { get { return Game.Find<PieceManager>("PieceManager"); } }

    /// <summary>
    /// Gives the current piece order as a string of names, for example "Piece1,Piece2,Piece3".
    /// </summary>
    static string Order() { return string.Join(",", Pieces.pieces.Select(p => p.name)); }

    /// <summary>
    /// Makes the named card the current companion through its own ActiveBuddie.
    /// </summary>
    static Buddies Join(string id)
    {
        var buddie = Game.Find<Buddies>(id);
        buddie.ActiveBuddie();
        return buddie;
    }

    /// <summary>
    /// Checks that the image uses the companion's own sprite, material and mask objects. It also
    /// checks that the image's shader values and both colours match the card's values, with
    /// grayscale always on.
    /// </summary>
    static void AssertLook(Buddies buddie, GradientImage image)
    {
        Assert.Same(buddie.loadedimage, image.sprite);
        Assert.Same(buddie.loadedmaterial, image.material);
        Assert.Same(buddie.mask, image.mask);
        Assert.Equal(new object[] { buddie.clamp, true, buddie.grayIntensity, buddie.maskRange, buddie.colorbuddy, buddie.colorbuddy2 },
            new object[] { image.m_Clamp, image.grayScale, image.m_grayIntensity, image.m_maskRange, image.color, image.color2 });
    }

    [Fact]
    public void Heal_spends_one_heal_and_restores_life()
    {
        // Tutorial step 4 is saved as already done, so no tutorial output appears.
        Game.Load(("Trenga_powerupheal", 2), ("Trenga_tutorial_4", 1));
        Ui.lifepoints = 2;
        Ui.lifelabel.text = "2";
        var output = Game.Output(() => GameObject.Find("PowerUps").SendMessage("HealUp"));

        Assert.Contains("AudioSFX sound Audio/powerup_heal", output);
        Assert.Contains("HealLabel text \"1\"", output);
        // Healing raises life from 2 to 5.
        Assert.Contains("LifeLabel text \"5\"", output);
        Assert.Equal(1, SaveLoadTrenga.GetPowerUpHeal());
        Assert.Equal(5, Ui.lifepoints);
        Assert.DoesNotContain("FirstExp", output);
    }

    [Fact]
    public void First_heal_plays_tutorial_step_4_two_seconds_in()
    {
        // The heal tutorial key is not saved, so this heal is the first one.
        Game.Load(("Trenga_powerupheal", 1));
        Power.HealUp();
        // The tutorial panel is closed at once. Its next step waits until 2 s have passed.
        Assert.True(Ui.firstExp.GetBool("close"));
        Engine.Run(1.9f);
        Assert.False(Ui.firstExp.GetBool("corsecond"));
        Assert.False(SaveLoadTrenga.GetTutorialTriggered(4));
        Engine.Run(0.1f);
        Assert.True(Ui.firstExp.GetBool("corsecond"));
        Assert.True(SaveLoadTrenga.GetTutorialTriggered(4));
    }

    [Theory]
    [InlineData("HealUp", "HealUp")]
    [InlineData("HealUp", "ChangePieces")]
    [InlineData("ChangePieces", "HealUp")]
    public void A_power_up_locks_every_power_up_for_three_seconds_then_returns_to_choicepiece(string first, string second)
    {
        // Both tutorial keys are saved, so only the 3 s lock is being tested.
        Game.Load(("Trenga_powerupheal", 2), ("Trenga_powerupswitch", 2), ("Trenga_tutorial_4", 1), ("Trenga_tutorial_40", 1));
        Manager.gamecontrol = GameController.wait;
        Power.gameObject.SendMessage(first);
        Engine.Run(2.9f);

        // At 2.9 s any power-up prints nothing and the game stays in wait.
        Assert.Empty(Game.Output(() => Power.gameObject.SendMessage(second)));
        Assert.Equal(GameController.wait, Manager.gamecontrol);
        Engine.Run(0.1f);
        Assert.Equal(GameController.choicepiece, Manager.gamecontrol);
        Assert.NotEmpty(Game.Output(() => Power.gameObject.SendMessage(second)));
        // Four charges were saved and two were spent, so 2 are left.
        Assert.Equal(2, SaveLoadTrenga.GetPowerUpHeal() + SaveLoadTrenga.GetPowerUpSwitch());
    }

    [Theory]
    [InlineData("HealUp", GameController.choicepiece)]
    [InlineData("ChangePieces", GameController.wait)]
    public void Without_charges_a_power_up_shows_the_store(string method, GameController state)
    {
        // A max level of 6 shows the buttons, but no charges are saved.
        Game.Load(("Trenga_maxlevel_world1", 6));
        Ui.lifepoints = 2;
        var output = Game.Output(() => Power.gameObject.SendMessage(method));
        Engine.Run(3f);

        // The store panel is the only output. No charge, life or sound changes.
        Assert.Equal("StorePanel shown", output.Trim());
        // Heal still ends in choicepiece, while switch leaves the state at wait.
        Assert.Equal(state, Manager.gamecontrol);
        Assert.Equal(2, Ui.lifepoints);
        Assert.Equal(new[] { 0, 0 }, new[] { SaveLoadTrenga.GetPowerUpHeal(), SaveLoadTrenga.GetPowerUpSwitch() });
    }

    [Theory]
    [InlineData("HealUp")]
    [InlineData("ChangePieces")]
    public void A_power_up_does_nothing_outside_choicepiece_and_wait(string method)
    {
        Game.Load(("Trenga_powerupheal", 1), ("Trenga_powerupswitch", 1));
        // State 2 is neither choicepiece nor wait.
        Manager.gamecontrol = (GameController)2;

        Assert.Empty(Game.Output(() => { Power.gameObject.SendMessage(method); Engine.Run(3f); }));
        Assert.Equal(new[] { 1, 1 }, new[] { SaveLoadTrenga.GetPowerUpHeal(), SaveLoadTrenga.GetPowerUpSwitch() });
    }

    [Fact]
    public void Switch_spends_one_switch_and_boosts_the_pieces()
    {
        Game.Load(("Trenga_powerupswitch", 2), ("Trenga_tutorial_40", 1));
        var output = Game.Output(() => GameObject.Find("PowerUps").SendMessage("ChangePieces"));

        Assert.Contains("AudioSFX sound Audio/powerup_switch", output);
        Assert.Contains("SwitchLabel text \"1\"", output);
        // Switch boosts the pieces through the SpawnPoint animator trigger.
        Assert.Contains("SpawnPoint animator trigger boosted", output);
        Assert.Equal(1, SaveLoadTrenga.GetPowerUpSwitch());
        Assert.Equal(GameController.wait, Manager.gamecontrol);
        Assert.DoesNotContain("FirstExp", output);
    }

    [Fact]
    public void First_switch_plays_its_tutorial_and_sorts_the_pieces_in_the_fixed_order_at_2_5_s()
    {
        Game.Load(("Trenga_powerupswitch", 1));
        // The pieces are reversed first, so the tutorial's fixed order can be seen when it is
        // applied.
        Pieces.pieces = Pieces.pieces.Reverse().ToArray();
        Power.ChangePieces();
        Assert.True(Ui.firstExp.GetBool("close"));
        Engine.Run(2f);

        Assert.True(Ui.firstExp.GetBool("redsecond"));
        Assert.True(SaveLoadTrenga.GetTutorialTriggered(40));
        // At 2.4 s the reversed order still holds. At 2.5 s the pieces are in name order.
        Engine.Run(0.4f);
        Assert.Equal("Piece3,Piece2,Piece1", Order());
        Engine.Run(0.1f);
        Assert.Equal("Piece1,Piece2,Piece3", Order());
    }

    [Fact]
    public void Switch_returns_to_choicepiece_and_puts_the_pieces_back_at_3_s()
    {
        Game.Load(("Trenga_powerupswitch", 1), ("Trenga_tutorial_40", 1));
        var piece = Pieces.pieces[0];
        // A piece hidden before the switch comes back when the switch ends.
        piece.SetActive(false);
        Power.ChangePieces();
        Engine.Run(2.9f);

        Assert.Equal(GameController.wait, Manager.gamecontrol);
        Assert.False(piece.activeSelf);
        Engine.Run(0.1f);
        Assert.Equal(GameController.choicepiece, Manager.gamecontrol);
        Assert.True(piece.activeSelf);
        // When the switch ends, the pieces sit at x 0, 1 and 2 in their list order.
        Assert.Equal(new float[] { 0, 1, 2 }, Pieces.pieces.Select(p => p.transform.localPosition.x));
    }

    [Fact]
    public void Later_switches_shuffle_the_pieces_at_random_without_the_tutorial()
    {
        // Thirty charges are saved, so thirty switches can run, with 3 s each to finish.
        Game.Load(("Trenga_powerupswitch", 30), ("Trenga_tutorial_40", 1));
        var orders = new HashSet<string>();
        var output = Game.Output(() =>
        {
            for (int i = 0; i < 30; i++)
            {
                Power.ChangePieces();
                Engine.Run(3f);
                orders.Add(Order());
            }
        });

        // More than one distinct order must appear. Each order, once sorted, must still be the
        // same three names.
        Assert.True(orders.Count > 1);
        Assert.All(orders, o => Assert.Equal("Piece1,Piece2,Piece3", string.Join(",", o.Split(',').OrderBy(n => n))));
        Assert.DoesNotContain("FirstExp", output);
        // All thirty charges are spent.
        Assert.Equal(0, SaveLoadTrenga.GetPowerUpSwitch());
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(5, false)]
    [InlineData(6, true)]
    public void Power_up_buttons_show_past_world1_level_5_with_the_saved_counts(int maxLevel, bool shown)
    {
        // The counts on the labels are shown whether or not the button group is.
        Game.Load(("Trenga_maxlevel_world1", maxLevel), ("Trenga_powerupheal", 2), ("Trenga_powerupswitch", 3));

        Assert.Equal(shown, Power.powerUpButtonsGroup.activeSelf);
        Assert.Equal("2", Power.healLabel.text);
        Assert.Equal("3", Power.switchLabel.text);
    }

    [Theory]
    [InlineData("char_4_1", 4, 3)]
    [InlineData("char_1_1", 1, 1)]
    [InlineData("char_1_4", 10, 4)]
    [InlineData("char_5_2", 5, 3)]
    public void A_companion_gets_the_charges_of_its_level_in_the_design_sheet(string id, int level, int charges)
    {
        // Each row gives the expected charge count for that id and level.
        Game.Load(("Trenga_mybuddies_" + id, 1), ("Trenga_buddylevel_" + id, level));
        Join(id);
        Power.SetBuddyPowerUpCount();

        Assert.Equal(charges, Power.buddiePowerupsCount);
    }

    [Fact]
    public void The_portrait_shows_the_companions_look()
    {
        Game.Load(("Trenga_mybuddies_char_4_1", 1), ("Trenga_buddylevel_char_4_1", 5));
        var buddie = Join("char_4_1");
        var output = Game.Output(() => Power.PowerupUI());

        Assert.Contains("PowerupBuddyContainer shown", output);
        // Level 5 falls in stage 2, so the portrait loads the stage 2 sprite.
        Assert.Contains("BuddyImage sprite Characters/char_4_1_2", output);
        AssertLook(buddie, Power.imagebuddy);
        Assert.True(Power.animbuddy.GetBool("buddie"));
    }

    [Fact]
    public void Without_a_companion_the_portrait_hides()
    {
        Game.Load();
        // The flag is set beforehand, so the test shows that PowerupUI clears it.
        Power.animbuddy.SetBool("buddie", true);
        Power.PowerupUI();

        Assert.False(Power.imagebuddy.gameObject.activeSelf);
        Assert.False(Power.powerupBuddyContainer.activeSelf);
        Assert.False(Power.animbuddy.GetBool("buddie"));
    }

    [Theory]
    [InlineData("world1", 2, false)]
    [InlineData("world1", 3, true)]
    [InlineData("world2", 1, true)]
    public void The_loot_container_hides_on_world1_levels_below_3(string world, int level, bool shown)
    {
        // The loot container is hidden only for world1 levels 1–2.
        Game.Load(("Trenga_actualworld", world), ("Trenga_actualworldlevel", level));
        Power.PowerupUI();

        Assert.Equal(shown, Power.lootContainer.activeSelf);
    }

    [Fact]
    public void The_effect_shows_the_companions_look_and_its_count_is_sent_as_a_design_event()
    {
        Game.Load(("Trenga_mybuddies_char_4_1", 1));
        var buddie = Join("char_4_1");
        // Two effects followed by the end call send the count 2 in one design event.
        var output = Game.Output(() => { Power.PowerupFX(); Power.PowerupFX(); Power.EndBuddyPowerupCount(); });

        Assert.True(Power.powerupfx.activeSelf);
        AssertLook(buddie, Power.imagebuddyfx);
        // The carriage returns are removed so that a plain "Audio/powerup" line is matched on any
        // newline style, and "buddie_powerup4" is not counted as a match for it.
        Assert.Contains("AudioSFX sound Audio/powerup\n", output.Replace("\r", ""));
        Assert.Contains("AudioSFX sound Audio/buddie_powerup4", output);
        Assert.Contains("GameAnalytics design buddyPowerUP:char_4_1 2", output);
    }

    [Fact]
    public void Without_a_companion_the_effect_and_its_count_do_nothing()
    {
        Game.Load();

        Assert.Empty(Game.Output(() => { Power.PowerupFX(); Power.EndBuddyPowerupCount(); }));
        Assert.False(Power.powerupfx.activeSelf);
    }

    [Fact]
    public void ReleaseTutorial_returns_choicepiece_once_per_armed_step()
    {
        Game.Load(("Trenga_powerupheal", 2), ("Trenga_powerupswitch", 1));
        // Each call puts the state back to wait before ReleaseTutorial, so the value returned
        // shows only what the release did.
        GameController Release()
        {
            Manager.gamecontrol = GameController.wait;
            Power.ReleaseTutorial();
            return Manager.gamecontrol;
        }

        // Nothing is armed yet, so the game stays in wait.
        Assert.Equal(GameController.wait, Release());
        Power.HealUp();
        Engine.Run(3f);
        // The first heal arms one release. The second call then finds nothing to release.
        Assert.Equal(GameController.choicepiece, Release());
        Assert.Equal(GameController.wait, Release());
        Power.ChangePieces();
        Engine.Run(3f);
        Assert.Equal(GameController.choicepiece, Release());
        // This second heal plays no tutorial, so it arms no release.
        Power.HealUp();
        Engine.Run(3f);
        Assert.Equal(GameController.wait, Release());
    }

    [Fact]
    public void A_power_up_button_caches_its_Animator_on_Awake()
    {
        Game.Load(("Trenga_maxlevel_world1", 6));
        var button = Game.Find<PowerUpComponent>("HealButton");

        // Awake stores the button's own Animator on the button.
        Assert.NotNull(button.animatoreference);
        Assert.Same(button.GetComponent<Animator>(), button.animatoreference);
    }
}
