/*
 * Checks the party screen: the scrolling list of owned creatures, the timed reveal of its cards,
 * choosing and putting back a companion, and the timed opening of the party. Each test loads a
 * fresh scene and then drives it either with SendMessage or with engine time. Timings are measured
 * against Time.time as the engine steps forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PartyTests
{
    /// <summary>
    /// Saves each id as owned, with value int 1. With no ids, the result is an empty array.
    /// </summary>
    static (string, object)[] Owned(params string[] ids)
    {
        return ids.Select(id => ("Trenga_mybuddies_" + id, (object)1)).ToArray();
    }

    /// <summary>
    /// Hides every list card first, so that the reveal can be seen as cards become active again.
    /// </summary>
    static List<GameObject> HiddenList()
    {
        var list = Game.Find<BuddiesManager>("BuddiesManager").GetBuddyList();
        list.ForEach(card => card.SetActive(false));
        return list;
    }

    // Creature list

    [Fact]
    public void The_list_holds_a_shown_card_for_each_owned_creature_in_grid_order()
    {
        // The ids are saved in an order that is not sorted. The list must still come out sorted by
        // id.
        Game.Load(Owned("char_5_5", "char_1_2", "char_3_1"));
        var content = GameObject.Find("Content").transform;

        var cards = Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject).ToList();

        // The manager's list must match the children of Content exactly, in the same order.
        Assert.Equal(cards, Game.Find<BuddiesManager>("BuddiesManager").GetBuddyList());
        Assert.All(cards, card => Assert.Equal(("Card(Clone)", true, true), (card.name, card.activeSelf, card.GetComponent<Buddies>().buddyscroll)));
        Assert.Equal(new[] { "char_1_2", "char_3_1", "char_5_5" }, cards.Select(card => card.GetComponent<Buddies>().buddieID));
        // No level is saved, so char_3_1 shows its stage 1 sprite.
        Assert.Equal("Characters/char_3_1_1", cards[1].GetComponent<Buddies>().charimage.sprite.name);
        Assert.True(content.GetComponent<SimpleScrollCulling>().activeScroll);
    }

    [Fact]
    public void Without_owned_creatures_the_list_is_empty()
    {
        Game.Load(("Trenga_buddylevel_char_1_1", 3));

        Assert.Equal(0, GameObject.Find("Content").transform.childCount);
        Assert.Empty(Game.Find<BuddiesManager>("BuddiesManager").GetBuddyList());
    }

    [Fact]
    public void List_cards_do_not_run_the_evolution_timer()
    {
        // The end time is already past, so any card that runs the timer would be ready.
        Game.Load(("Trenga_mybuddies_char_1_1", 1), ("Trenga_evolution_char_1_1", DateTime.Now.AddSeconds(-5).ToString("yyyy-MM-dd HH:mm:ss")));

        var listCard = Game.Find<BuddiesManager>("BuddiesManager").GetBuddyList()[0];

        Assert.False(listCard.GetComponent<Animator>().GetBool("ready"));
        // The card found by the name char_1_1 runs the timer, while the list's clone of it does
        // not.
        Assert.True(Game.Find<Animator>("char_1_1").GetBool("ready"));
    }

    [Fact]
    public void The_reveal_shows_five_cards_0_2_s_apart_after_2_s_then_one_a_frame()
    {
        // Seven cards are used so that the reveal runs past the five timed slots.
        Game.Load(Owned("char_1_1", "char_1_2", "char_2_1", "char_2_2", "char_3_3", "char_4_4", "char_5_5"));
        var list = HiddenList();
        var times = new List<double>();
        float start = Time.time;

        Game.Find<Party>("Party").DelayOpen();
        // The 5 s cap stops the loop if some cards never appear.
        while (times.Count < list.Count && Time.time < start + 5)
        {
            Engine.Step(Engine.Frame);
            // Several cards can become active in one frame. Each of them is given the same time.
            while (times.Count < list.Count(card => card.activeSelf))
                times.Add(Time.time - start);
        }

        // The first five cards show 0.2 s apart starting at 2.2 s. The last two follow one frame
        // each, at 3.02 and 3.04, which makes a frame 0.02 s. Rounding to two places absorbs float
        // drift.
        Assert.Equal(new[] { 2.2, 2.4, 2.6, 2.8, 3.0, 3.02, 3.04 }, times.Select(t => Math.Round(t, 2)));
        Assert.True(list.TrueForAll(card => card.activeSelf));
    }

    // Companion

    [Fact]
    public void A_chosen_companion_joins_the_party_and_leaves_the_screen()
    {
        Game.Load(Owned("char_4_2"));
        var card = GameObject.Find("char_4_2");
        Assert.Null(PlayerStatsTrenga.instance.GetBuddie());

        // ActiveBuddie makes this card the player's companion and hides the card.
        var output = Game.Output(() => card.SendMessage("ActiveBuddie"));

        Assert.Same(card.GetComponent<Buddies>(), PlayerStatsTrenga.instance.GetBuddie());
        Assert.False(card.activeSelf);
        // Every feedback effect ends inactive.
        Assert.All(UnityEngine.Object.FindObjectOfType<Feedbackfx>().effects, effect => Assert.False(effect.activeSelf));
        Assert.Contains("AudioSFX sound Audio/click2", output);
    }

    [Fact]
    public void A_companion_with_playerStats_stays_shown()
    {
        Game.Load(Owned("char_4_2"));
        var card = GameObject.Find("char_4_2");
        // The playerStats flag keeps the card shown while it is the companion.
        card.GetComponent<Buddies>().playerStats = true;

        card.SendMessage("ActiveBuddie");

        Assert.Same(card.GetComponent<Buddies>(), PlayerStatsTrenga.instance.GetBuddie());
        Assert.True(card.activeSelf);
    }

    [Fact]
    public void Putting_the_companion_back_shows_its_card_again()
    {
        Game.Load(Owned("char_4_2"));
        var card = GameObject.Find("char_4_2");
        card.SendMessage("ActiveBuddie");

        // Putting the companion back shows its card again and plays a different click.
        var output = Game.Output(() => card.SendMessage("DesactiveBuddie"));

        Assert.True(card.activeSelf);
        Assert.Contains("AudioSFX sound Audio/click1", output);
    }

    // Party opening

    [Fact]
    public void The_party_fades_in_at_5_s_opens_at_7_s_and_reveals_the_list_from_9_s()
    {
        Game.Load(Owned("char_1_1", "char_2_2"));
        var entry = Game.Find<EntryParty>("EntryParty");
        var fade = Game.Find<Animator>("Fade");
        var list = HiddenList();

        // FadeOff starts the timed opening from time zero.
        GameObject.Find("EntryParty").SendMessage("FadeOff");
        Engine.Run(4.9f);
        // At 4.9 s the party is still transparent, and the fade has not started.
        Assert.Equal(0, entry.partyobj.alpha);
        Assert.False(fade.GetCurrentAnimatorStateInfo(0).IsName("FadeIn"));

        // At 5.1 s the party is fully shown and fading in, but it is not yet open.
        Engine.Run(0.2f);
        Assert.Equal(1, entry.partyobj.alpha);
        Assert.True(fade.GetCurrentAnimatorStateInfo(0).IsName("FadeIn"));
        Assert.False(entry.partyanim.GetBool("open"));

        // By 7.1 s the party's open flag has been set.
        Engine.Run(2);
        Assert.True(entry.partyanim.GetBool("open"));

        // The list reveal starts at 9 s and puts its first card up 2.2 s later, at 11.2 s. So the
        // card is still hidden at 11.1 s and shown at 11.3 s.
        Engine.Run(4);
        Assert.False(list[0].activeSelf);
        Engine.Run(0.2f);
        Assert.True(list[0].activeSelf);
    }
}
