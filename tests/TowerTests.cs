/*
 * Drives tower slots and lanes in a loaded scene, either by name through SendMessage or by direct
 * calls, and advances time with Engine.Run so that coroutine steps can be checked between their
 * delays. Slot names read Slot, then lane number, underscore and column: Slot1_0 to Slot1_3 are
 * the four slots the Lane1 tests reach. Every assertion depends on the loaded layout, meaning
 * which slots start as bombs, freezes or other types. Blocked means type 1 with the renderer off;
 * Standing means the given type with the renderer on.
 */
using UnityEngine;
using Xunit;

public class TowerTests
{
    /// <summary>
    /// Called afresh in every assertion instead of being cached, so each check reads the slot as it
    /// is at that moment.
    /// </summary>
    static Slot S(string name) { return Game.Find<Slot>(name); }

    static void Blocked(string name)
    {
        Assert.Equal(1, S(name).type);
        Assert.False(S(name).rend.enabled);
    }

    static void Standing(string name, int type)
    {
        Assert.Equal(type, S(name).type);
        Assert.True(S(name).rend.enabled);
    }

    /// <summary>
    /// Activates the companion whose object has this id and sets the charge count on the shared
    /// PowerUps object. That object is returned so a test can read how many charges a blast or
    /// SetEmpty spent afterwards.
    /// </summary>
    static PowerUps CompanionWithCharges(string id, int charges)
    {
        Game.Find<Buddies>(id).ActiveBuddie();
        var power = Game.Find<PowerUps>("PowerUps");
        power.buddiePowerupsCount = charges;
        return power;
    }

    // Bomb countdown

    [Fact]
    public void Countdown_from_3_to_2_pulses_the_bomb_at_speed_1()
    {
        Game.Load();
        var output = Game.Output(() => GameObject.Find("Slot1_1").SendMessage("DecreaseCooldownBomb"));

        // Reaching 2 after one decrement means the loaded Slot1_1 starts its countdown at 3.
        Assert.Equal(2, S("Slot1_1").bombcooldown);
        Assert.Contains("Slot1_1 animator trigger pulse", output);
        Assert.Contains("Slot1_1 animator speedpulse 1", output);
    }

    /// <summary>
    /// Each row gives the starting cooldown, then what one decrement produces: the pulse flag
    /// (which also enables the animator), speedpulse, and the particles. Traced: 4 becomes 3 and
    /// pulses at speed 0; 3 becomes 2 and pulses at speed 1; 2 becomes 1 at speed 2 with particles;
    /// 5 and 1 start nothing.
    /// </summary>
    [Theory]
    [InlineData(5, false, 0f, false)]
    [InlineData(4, true, 0f, false)]
    [InlineData(3, true, 1f, false)]
    [InlineData(2, true, 2f, true)]
    [InlineData(1, false, 0f, false)]
    public void Countdown_pulses_at_3_sets_speed_at_2_and_1_and_shows_particles_at_1(int from, bool pulse, float speed, bool particles)
    {
        Game.Load();
        var slot = S("Slot1_2");
        slot.bombcooldown = from;
        // The animator is disabled first, so its enabled state afterwards shows whether the
        // decrement itself switched it on.
        slot.myAnimator.enabled = false;

        slot.DecreaseCooldownBomb();

        // GetCooldownBomb must report the same decremented value that the field holds.
        Assert.Equal(from - 1, slot.GetCooldownBomb());
        Assert.Equal(pulse, slot.myAnimator.GetBool("pulse"));
        Assert.Equal(pulse, slot.myAnimator.enabled);
        Assert.Equal(speed, slot.myAnimator.GetFloat("speedpulse"));
        Assert.Equal(particles, slot.particleBomb.activeSelf);
    }

    [Fact]
    public void Once_the_speed_is_set_the_pulse_is_not_triggered_again()
    {
        Game.Load();
        var slot = GameObject.Find("Slot1_1");
        // This first decrement runs outside the capture and takes Slot1_1 from 3 to 2, so only the
        // later calls reach the output.
        slot.SendMessage("DecreaseCooldownBomb");

        var output = Game.Output(() =>
        {
            // The second decrement takes the bomb from 2 to 1, setting speed 2 and showing the
            // particles. SetCooldownBomb(5) and ForceFX(4) follow. In the ForceFX theory, that
            // pair sets the pulse flag on a fresh slot, yet no pulse trigger may appear here.
            slot.SendMessage("DecreaseCooldownBomb");
            S("Slot1_1").SetCooldownBomb(5);
            slot.SendMessage("ForceFX", 4);
        });

        Assert.DoesNotContain("trigger pulse", output);
        Assert.Contains("Slot1_1 animator speedpulse 2", output);
        Assert.Contains("Slot1_1 bomb particles shown", output);
    }

    /// <summary>
    /// Rows give force, cooldown, expected pulse flag and speed. Force 4 on cooldown 5 pulses;
    /// force 3 on 5 and force 9 on 0 do nothing. Force 0 on cooldown 2 pulses at speed 1, matching
    /// a decrement that lands on 2.
    /// </summary>
    [Theory]
    [InlineData(4, 5, true, 0f)]
    [InlineData(3, 5, false, 0f)]
    [InlineData(9, 0, false, 0f)]
    [InlineData(0, 2, true, 1f)]
    public void ForceFX_above_3_pulses_a_bomb_above_3_and_otherwise_shows_the_countdown(int force, int cooldown, bool pulse, float speed)
    {
        Game.Load();
        var slot = S("Slot1_2");
        slot.bombcooldown = cooldown;

        GameObject.Find("Slot1_2").SendMessage("ForceFX", force);

        // ForceFX only plays effects; the cooldown itself must stay as set.
        Assert.Equal(cooldown, slot.bombcooldown);
        Assert.Equal(pulse, slot.myAnimator.GetBool("pulse"));
        Assert.Equal(speed, slot.myAnimator.GetFloat("speedpulse"));
    }

    // Bomb blast

    [Fact]
    public void A_bomb_blast_sounds_and_clears_its_neighbours()
    {
        Game.Load();
        var output = Game.Output(() =>
        {
            GameObject.Find("Slot1_1").SendMessage("BlockBombExplode");
            // 0.4 s covers the 0.35 s delay before the neighbours are hit, as the timing test
            // below shows.
            Engine.Run(0.4f);
        });

        Assert.Contains("AudioSFX sound Audio/bomb", output);
        Assert.Equal(1, S("Slot1_1").type);
        Blocked("Slot1_0");
        Standing("Slot0_1", 11);
    }

    [Fact]
    public void The_bomb_turns_blocked_at_once_and_hits_its_neighbours_after_035_s()
    {
        Game.Load();
        var bomb = S("Slot1_1");
        // The particles are switched on first, so the later check proves the blast turned them
        // off.
        bomb.particleBomb.SetActive(true);

        bomb.StartCoroutine(bomb.BlockBombExplode());

        // These checks run before any time passes. The bomb is already type 1 but still rendered,
        // in the normal material and with its shatter effects playing.
        Assert.Equal(1, bomb.type);
        Assert.True(bomb.rend.enabled);
        Assert.Equal("Slots/normal", bomb.rend.material.name);
        Assert.True(bomb.shatterBombCube.activeSelf);
        Assert.True(bomb.shatterBombAnim.GetBool("explode"));
        Assert.True(bomb.myAnimator.GetCurrentAnimatorStateInfo(0).IsName("ResetIn"));
        Assert.Equal(1f, bomb.myAnimator.GetFloat("speedpulse"));
        Assert.False(bomb.myAnimator.enabled);
        Assert.False(bomb.particleBomb.activeSelf);
        // At 0.3 s the neighbour is still untouched, and by 0.4 s it is blocked, which brackets
        // the 0.35 s delay.
        Engine.Run(0.3f);
        Standing("Slot1_0", 0);
        Engine.Run(0.1f);
        Blocked("Slot1_0");
    }

    [Theory]
    [InlineData("Slot0_1", 11, "Slots/gold")]
    [InlineData("Slot0_2", 12, "Slots/pearl")]
    [InlineData("Slot2_1", 0, "Slots/normal")]
    public void A_blast_thaws_freezes_into_protected_cells(string name, int type, string material)
    {
        Game.Load();
        GameObject.Find("Slot1_1").SendMessage("BlockBombExplode");
        Engine.Run(1f);
        // In the BlockFreeze theory, SetEmpty after a thaw blocks the cell. Here, after a blast
        // thaw, SetEmpty leaves the cell standing with its thawed type and material.
        GameObject.Find(name).SendMessage("SetEmpty");

        Standing(name, type);
        Assert.Equal(material, S(name).rend.material.name);
        Assert.True(S(name).shatterIceCube.activeSelf);
        Assert.True(S(name).shatterIceCube.GetComponent<Animator>().GetBool("explode"));
    }

    [Theory]
    [InlineData("Slot0_0")]
    [InlineData("Slot2_0")]
    [InlineData("Slot2_2")]
    [InlineData("Slot1_0")]
    public void A_blast_empties_the_other_cells_around_it(string name)
    {
        Game.Load();
        GameObject.Find("Slot1_1").SendMessage("BlockBombExplode");
        Engine.Run(0.4f);

        // Each listed cell around Slot1_1 ends blocked 0.4 s after the blast.
        Blocked(name);
    }

    [Fact]
    public void A_bomb_in_reach_chains_its_own_blast_and_the_chain_only_empties_the_first_bomb()
    {
        Game.Load();
        var output = Game.Output(() =>
        {
            GameObject.Find("Slot1_1").SendMessage("BlockBombExplode");
            // At 0.4 s, the bomb Slot1_2 inside the first blast has turned type 1 and shows its
            // shatter cube. Slot0_3, inside its reach but outside the first bomb's, still stands.
            Engine.Run(0.4f);
            Assert.Equal(1, S("Slot1_2").type);
            Assert.True(S("Slot1_2").shatterBombCube.activeSelf);
            Standing("Slot0_3", 0);
            Engine.Run(0.4f);
        });

        // After a further 0.4 s the second blast has blocked its own neighbours, including
        // Slot1_1, which stays rendered after its own blast in the timing test.
        Blocked("Slot0_3");
        Blocked("Slot2_3");
        Blocked("Slot1_3");
        Blocked("Slot1_1");
        // Splitting on the sound text gives one more piece than there are occurrences, so exactly
        // two bomb sounds are required.
        Assert.Equal(2, output.Split("sound Audio/bomb").Length - 1);
    }

    [Fact]
    public void The_side_cells_upper_and_lower_cells_react_only_when_bomb_or_freeze()
    {
        Game.Load();
        var bomb = S("Slot1_1");
        // Clearing the up and down links changes what reacts. Slot1_0 in the bomb's own lane is
        // still blocked, and Slot2_0, set to type 4, is hit as a bomb. The other listed cells keep
        // their types, and Slot2_1 stays at 3 although a blast with links intact turns it to 0.
        bomb.SetUpBlock(null);
        bomb.SetDownBlock(null);
        S("Slot2_0").type = 4;

        bomb.StartCoroutine(bomb.BlockBombExplode());
        Engine.Run(0.4f);

        Assert.True(S("Slot2_0").shatterBombCube.activeSelf);
        Assert.Equal(1, S("Slot2_0").type);
        Standing("Slot0_2", 12);
        Standing("Slot0_0", 2);
        Standing("Slot2_2", 0);
        Standing("Slot2_1", 3);
        Blocked("Slot1_0");
    }

    [Fact]
    public void A_power_4_companion_with_charges_absorbs_the_blast()
    {
        Game.Load();
        // The companion id char_4_2, the other power-4 companion, has PowerupID 4 in
        // TrengaAtributos in the sheet tests.
        var power = CompanionWithCharges("char_4_1", 2);

        GameObject.Find("Slot1_1").SendMessage("BlockBombExplode");
        Engine.Run(1f);

        // One of the two charges is spent. The bomb ends blocked and the shark effect appears,
        // while the neighbours keep their loaded types: Slot0_1 stays 3 instead of turning to 11.
        Assert.Equal(1, power.buddiePowerupsCount);
        Blocked("Slot1_1");
        Assert.True(GameObject.Find("SharkEffect").activeSelf);
        Assert.NotNull(GameObject.Find("SharkFX(Clone)"));
        Standing("Slot1_0", 0);
        Standing("Slot1_2", 4);
        Standing("Slot0_1", 3);
    }

    [Theory]
    [InlineData("char_4_1", 0)]
    [InlineData("char_1_1", 3)]
    public void Without_charges_or_with_another_power_the_blast_goes_on(string companion, int charges)
    {
        Game.Load();
        // Zero charges on the same companion, or char_1_1 with 3 charges, leaves the count
        // unchanged, and the blast runs as usual with no shark clone.
        var power = CompanionWithCharges(companion, charges);

        GameObject.Find("Slot1_1").SendMessage("BlockBombExplode");
        Engine.Run(1f);

        Assert.Equal(charges, power.buddiePowerupsCount);
        Blocked("Slot1_0");
        Standing("Slot0_1", 11);
        Assert.Null(GameObject.Find("SharkFX(Clone)"));
    }

    // Slot states

    [Theory]
    [InlineData("Slot0_1", 11, "Slots/gold")]
    [InlineData("Slot0_2", 12, "Slots/pearl")]
    [InlineData("Slot2_1", 0, "Slots/normal")]
    public void BlockFreeze_thaws_a_freeze_unprotected(string name, int type, string material)
    {
        Game.Load();
        // BlockFreeze plays the ice sound and the ice shatter trigger, and it restores the type
        // and material found under the freeze.
        var output = Game.Output(() => GameObject.Find(name).SendMessage("BlockFreeze"));

        Standing(name, type);
        Assert.Equal(material, S(name).rend.material.name);
        Assert.Contains("AudioSFX sound Audio/ice", output);
        Assert.Contains(name + " ice shatter animator trigger explode", output);
        // A thawed cell has no protection from SetEmpty here, so it ends blocked.
        GameObject.Find(name).SendMessage("SetEmpty");
        Blocked(name);
    }

    [Fact]
    public void BlockFreeze_blocks_any_other_slot_and_stops_its_bomb()
    {
        Game.Load();
        var slot = S("Slot1_1");
        // The particles are switched on first. Slot1_1 is not a freeze, so BlockFreeze blocks it,
        // and the check then shows its particles and animator were stopped.
        slot.particleBomb.SetActive(true);

        GameObject.Find("Slot1_1").SendMessage("BlockFreeze");

        Blocked("Slot1_1");
        Assert.False(slot.particleBomb.activeSelf);
        Assert.False(slot.myAnimator.enabled);
    }

    [Fact]
    public void SetEmpty_blocks_and_hides_the_slot()
    {
        Game.Load();
        GameObject.Find("Slot2_3").SendMessage("SetEmpty");

        Blocked("Slot2_3");
        // No charged companion is active, so SetEmpty spawns no shark clone.
        Assert.Null(GameObject.Find("SharkFX(Clone)"));
    }

    [Fact]
    public void SetEmpty_with_a_charged_power_4_companion_spends_a_charge_and_launches_a_shark()
    {
        Game.Load();
        var power = CompanionWithCharges("char_4_2", 2);

        GameObject.Find("Slot1_0").SendMessage("SetEmpty");

        // One of the two charges is spent. The shark clone must have no parent and must move along
        // z at -5, compared to 3 decimal places.
        Assert.Equal(1, power.buddiePowerupsCount);
        Blocked("Slot1_0");
        Assert.True(GameObject.Find("SharkEffect").activeSelf);
        var shark = GameObject.Find("SharkFX(Clone)");
        Assert.Null(shark.transform.parent);
        Assert.Equal(-5f, shark.GetComponent<Rigidbody>().velocity.z, 3);
    }

    [Theory]
    [InlineData("Slot1_3", "EngagePiece", "engage", 0, "Slots/normal")]
    [InlineData("Slot0_0", "SetBossAttack", "explodeboss", 1, "Slots/fino")]
    public void Engage_and_boss_attack_animate_then_reset_the_slot_after_15_s(string name, string method, string trigger, int type, string material)
    {
        Game.Load();
        var slot = S(name);
        var start = slot.transform.localPosition;
        // Position and scale are disturbed and the animator is disabled first, so the reset at 1.5
        // s can be seen.
        slot.myAnimator.enabled = false;
        slot.transform.localPosition = new Vector3(7, 7, 7);
        slot.transform.localScale = new Vector3(2, 2, 2);

        GameObject.Find(name).SendMessage(method);

        Standing(name, type);
        Assert.Equal(material, slot.rend.material.name);
        Assert.True(slot.myAnimator.GetBool(trigger));
        // The slot still animates at 1.4 s and has stopped by 1.6 s. Scale returns to one, and the
        // position to the starting x and y with z set to 0 rather than to the starting z.
        Engine.Run(1.4f);
        Assert.True(slot.myAnimator.enabled);
        Engine.Run(0.2f);
        Assert.False(slot.myAnimator.enabled);
        Assert.Equal(Vector3.one, slot.transform.localScale);
        Assert.Equal(new Vector3(start.x, start.y, 0), slot.transform.localPosition);
    }

    [Theory]
    [InlineData("Slot0_3", true)]
    [InlineData("Slot1_3", false)]
    [InlineData("Slot0_0", false)]
    public void CheckBlock_fails_only_on_blocked_and_stopper(string name, bool passes)
    {
        Game.Load();

        // Only Slot0_3 passes in the loaded layout; Slot1_3 and Slot0_0 fail.
        Assert.Equal(passes, S(name).CheckBlock());
    }

    [Fact]
    public void SetImageLoot_shows_that_loot_sprite()
    {
        Game.Load();
        // Loot index 1 must show the sprite named Loot/pearl.
        GameObject.Find("Slot2_3").SendMessage("SetImageLoot", 1);

        Assert.Equal("Loot/pearl", S("Slot2_3").lootref.sprite.name);
    }

    [Theory]
    [InlineData("SetMaterialFino", "Slots/fino")]
    [InlineData("SetMaterialBomb", "Slots/bomb")]
    [InlineData("SetMaterialIce", "Slots/ice")]
    [InlineData("SetMaterialNormal", "Slots/normal")]
    [InlineData("SetMaterialGold", "Slots/gold")]
    [InlineData("SetMaterialMagic", "Slots/magic")]
    [InlineData("SetMaterialPearl", "Slots/pearl")]
    [InlineData("SetMaterialEnergy", "Slots/energy")]
    public void Material_setters_paint_the_slot_and_ice_shows_its_particles(string method, string material)
    {
        Game.Load();
        GameObject.Find("Slot0_0").SendMessage(method);

        Assert.Equal(material, S("Slot0_0").rend.material.name);
        // Of all the setters, only the ice setter turns on the ice particles.
        Assert.Equal(method == "SetMaterialIce", S("Slot0_0").paticleIce.activeSelf);
    }

    [Fact]
    public void ResetMesh_puts_back_the_normal_mesh()
    {
        Game.Load();
        var slot = S("Slot1_1");
        // The special mesh is set first, so the check shows that ResetMesh put the normal mesh
        // back.
        slot.meshref.mesh = slot.specialmesh;

        GameObject.Find("Slot1_1").SendMessage("ResetMesh");

        Assert.Same(slot.normalmesh, slot.meshref.mesh);
    }

    // Lane

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void A_lane_shows_its_own_pillar_and_only_the_bottom_lane_its_base(int l)
    {
        Game.Load();
        var lane = Game.Find<PillarLane>("Lane" + l);

        // Of the three pillars, lane l shows only pillars[l], only Lane0 shows its base, and the
        // lane's animator starts disabled.
        for (int p = 0; p < 3; p++)
            Assert.Equal(p == l, lane.pillars[p].activeSelf);
        Assert.Equal(l == 0, lane.basepilllar.activeSelf);
        Assert.False(lane.anim.enabled);
    }

    [Theory]
    [InlineData("Lane0", "OpenAllSlots", true)]
    [InlineData("Lane0", "OpenAllSlotsEndless", false)]
    [InlineData("Lane1", "OpenAllSlots", false)]
    public void Opening_shows_all_but_blocked_slots_and_plays_lanein(string name, string method, bool baseShown)
    {
        Game.Load();
        var lane = Game.Find<PillarLane>(name);
        var slots = new[] { lane.slot, lane.slot1, lane.slot2, lane.slot3 };
        // The renderers are hidden first. Afterwards every slot except those of type 1 must be
        // shown again.
        foreach (var s in slots)
            s.rend.enabled = false;

        GameObject.Find(name).SendMessage(method);

        foreach (var s in slots)
            Assert.Equal(s.type != 1, s.rend.enabled);
        Assert.True(lane.anim.enabled);
        Assert.True(lane.anim.GetBool("lanein"));
        // OpenAllSlots shows the base on Lane0 but not on Lane1, and the endless variant leaves it
        // hidden even on Lane0.
        Assert.Equal(baseShown, lane.basepilllar.activeSelf);
    }

    [Fact]
    public void FreezeSlots_freezes_each_slot_of_the_lane()
    {
        Game.Load();
        GameObject.Find("Lane0").SendMessage("FreezeSlots");

        // After FreezeSlots, Slot0_0 and Slot0_3 end blocked, Slot0_1 and Slot0_2 stand at 11 and
        // 12, and Slot1_1 in the next lane stands at type 4.
        Blocked("Slot0_0");
        Standing("Slot0_1", 11);
        Standing("Slot0_2", 12);
        Blocked("Slot0_3");
        Standing("Slot1_1", 4);
    }

    [Fact]
    public void DisableAllGameObject_hides_the_four_slots()
    {
        Game.Load();
        var lane = Game.Find<PillarLane>("Lane1");

        GameObject.Find("Lane1").SendMessage("DisableAllGameObject");

        // Only the four slot objects are deactivated; the lane stays active and Lane0's slots can
        // still be found.
        foreach (var s in new[] { lane.slot, lane.slot1, lane.slot2, lane.slot3 })
            Assert.False(s.gameObject.activeSelf);
        Assert.True(lane.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("Slot0_0"));
    }

    [Fact]
    public void DestroyAllGameObject_destroys_the_four_slots()
    {
        Game.Load();
        var lane = Game.Find<PillarLane>("Lane1");
        // The objects are captured before the call. Unity's == reports a destroyed object as equal
        // to null, and Assert.True(o == null) relies on that operator, which Assert.Null would not
        // use.
        var objects = new[] { lane.slot.gameObject, lane.slot1.gameObject, lane.slot2.gameObject, lane.slot3.gameObject };

        GameObject.Find("Lane1").SendMessage("DestroyAllGameObject");

        foreach (var o in objects)
            Assert.True(o == null);
        Assert.True(lane != null);
        Assert.NotNull(GameObject.Find("Slot2_0"));
    }

    [Theory]
    [InlineData(-1, false)]
    [InlineData(0, true)]
    [InlineData(1, true)]
    [InlineData(2, true)]
    [InlineData(3, true)]
    public void A_lane_is_an_ice_lane_when_any_of_its_slots_is_frozen(int column, bool ice)
    {
        Game.Load();
        var lane = Game.Find<PillarLane>("Lane1");
        // Column -1 leaves every Lane1 slot as loaded, which must not count as ice. Setting any
        // single column to type 3 makes the lane an ice lane.
        if (column >= 0)
            S("Slot1_" + column).type = 3;

        Assert.Equal(ice, lane.GetIsIceLane());
    }

    [Fact]
    public void StartTowerAnim_slides_the_lane_to_z_0_in_two_seconds_from_z_2()
    {
        Game.Load();
        var lane = Game.Find<PillarLane>("Lane1");
        lane.transform.localPosition = new Vector3(0, 1, 2);

        lane.gameObject.SendMessage("StartTowerAnim");
        // Starting from z 2, after 0.1 s the lane must lie strictly inside 0.01 to 1.99. After 2 s
        // more, it must sit exactly at z 0 with x and y unchanged.
        Engine.Run(0.1f);
        var moving = lane.transform.localPosition;
        Engine.Run(2f);

        Assert.InRange(moving.z, 0.01f, 1.99f);
        Assert.Equal(new Vector3(0, 1, 0), lane.transform.localPosition);
    }

    [Fact]
    public void StartTowerAnim_leaves_a_lane_at_or_below_z_0()
    {
        Game.Load();
        var lane = Game.Find<PillarLane>("Lane1");
        lane.transform.localPosition = new Vector3(0, 1, -1);

        // Starting at z -1, one second of the coroutine must leave the position exactly as set.
        lane.StartCoroutine(lane.StartTowerAnim());
        Engine.Run(1f);

        Assert.Equal(new Vector3(0, 1, -1), lane.transform.localPosition);
    }
}
