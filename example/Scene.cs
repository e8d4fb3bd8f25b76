/*
 * The GamePlay scene, built as Unity would load it: one object for each class of the game that a
 * scene holds, named after its class, with each field wired as the inspector sets it. Every root
 * is built inactive and shown at the end, so that Awake runs once the fields are wired. The prefab
 * templates (the creature card, the SharkFX effect) stay out of the scene, inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Every object made by Root, in the order made; the closing loop of Load shows them in that
    /// same order.
    /// </summary>
    static readonly List<GameObject> roots = new List<GameObject>();

    /// <summary>
    /// Makes a top-level object, inactive, and records it so that Load shows it only after all
    /// wiring is done.
    /// </summary>
    static GameObject Root(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        roots.Add(go);
        return go;
    }

    /// <summary>
    /// SetParent with false keeps the child's local position, rotation and scale as they are. A
    /// child marked active still stays hidden while any parent above it is inactive.
    /// </summary>
    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Resources.Load gives null when no asset sits at the path, so a missing asset leaves its
    /// field null rather than stopping the build.
    /// </summary>
    static T Load<T>(string path) where T : Object { return Resources.Load<T>(path); }

    public static void Load()
    {
        SceneManager.LoadScene(Levelsname.GamePlay.ToString());
        // Drops the roots of an earlier call, so the closing loop shows only the objects built by
        // this call.
        roots.Clear();

        var audio = Root("AudioSFX");
        var sfx = audio.AddComponent<AudioSFX>();
        sfx.source = audio.AddComponent<AudioSource>();
        sfx.click1 = Load<AudioClip>("Audio/click1");
        sfx.click2 = Load<AudioClip>("Audio/click2");
        sfx.powerup = Load<AudioClip>("Audio/powerup");
        sfx.powerupSwitch = Load<AudioClip>("Audio/powerup_switch");
        sfx.powerupHeal = Load<AudioClip>("Audio/powerup_heal");
        sfx.ice = Load<AudioClip>("Audio/ice");
        sfx.bomb = Load<AudioClip>("Audio/bomb");
        // BuddieEvolve reads this array at power-up id minus one, so buddie_powerup1 sits at index
        // 0 and ids 1 to 5 are the ones in range.
        sfx.buddieclips = new AudioClip[5];
        for (int i = 0; i < 5; i++)
            sfx.buddieclips[i] = Load<AudioClip>("Audio/buddie_powerup" + (i + 1));

        // These roots need no wired fields, only their component, so other code can find it.
        Root("SupremeTimer").AddComponent<SupremeTimer>();
        Root("PlayerStatsTrenga").AddComponent<PlayerStatsTrenga>();
        Root("GADataSend").AddComponent<GADataSend>();
        Root("Store").AddComponent<Store>();
        Root("Missions").AddComponent<Missions>();

        var storeManagerObject = Root("StoreManager");
        var storeManager = storeManagerObject.AddComponent<StoreManager>();
        // The store panel hangs under StoreManager but is handed to GameManager, whose ShowStore
        // is what opens it. The panel and both popups start hidden.
        var storePanel = Child("StorePanel", storeManagerObject, false);
        storeManager.errorpopup = Child("ErrorPopup", storeManagerObject, false);
        storeManager.boughtpopup = Child("BoughtPopup", storeManagerObject, false);

        var gameManager = Root("GameManager").AddComponent<GameManager>();
        // The game opens with the player free to choose a piece.
        gameManager.gamecontrol = GameController.choicepiece;
        gameManager.storepanel = storePanel;

        var uiObject = Root("UI_manager");
        var ui = uiObject.AddComponent<UI_manager>();
        ui.firstExp = Child("FirstExp", uiObject).AddComponent<Animator>();
        // Life starts full, 5 of 5, and the label already shows that number before any change is
        // printed.
        ui.maxlife = 5;
        ui.lifepoints = 5;
        ui.lifelabel = Child("LifeLabel", uiObject).AddComponent<Text>();
        ui.lifelabel.text = "5";

        var piecesObject = Root("PieceManager");
        var pieces = piecesObject.AddComponent<PieceManager>();
        pieces.pieces = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Three pieces, Piece1 to Piece3, at x = 0, 1 and 2. These are the places
            // ResetPiecePowerUp gives by index, and the names sort ordinally back into this same
            // order.
            pieces.pieces[i] = Child("Piece" + (i + 1), piecesObject);
            pieces.pieces[i].transform.localPosition = new Vector3(i, 0, 0);
        }

        // The prefab is not a root, so the closing loop never shows it. Index 0 of prefabs matches
        // PrefabsEnum.SharkFX, and the pool shows each copy it hands out.
        var sharkPrefab = new GameObject("SharkFX");
        sharkPrefab.SetActive(false);
        var pool = Root("ObjectPoolManager").AddComponent<ObjectPoolManager>();
        pool.prefabs = new[] { sharkPrefab };

        var comboObject = Root("Combo");
        // This in-scene effect is separate from the pooled prefab. It stays hidden until SharkFx
        // is called.
        comboObject.AddComponent<Combo>().sharkfx = Child("SharkEffect", comboObject, false);

        var feedbackObject = Root("Feedbackfx");
        // Both effects start shown, and ClearFX hides them.
        feedbackObject.AddComponent<Feedbackfx>().effects = new[] { Child("FeedbackGlow", feedbackObject), Child("FeedbackStars", feedbackObject) };

        var fadeObject = Root("Fade");
        var fade = fadeObject.AddComponent<Fade>();
        // No field holds this Animator; FadeIn looks it up with GetComponent each time it is
        // called.
        fadeObject.AddComponent<Animator>();

        var party = Root("Party").AddComponent<Party>();

        var entryObject = Root("EntryParty");
        var entry = entryObject.AddComponent<EntryParty>();
        entry.partyanim = entryObject.AddComponent<Animator>();
        entry.partyobj = entryObject.AddComponent<CanvasGroup>();
        // Alpha 0 keeps the party panel invisible until something raises it.
        entry.partyobj.alpha = 0;
        entry.fade = fade;
        entry.party = party;

        var tanksObject = Root("TanksManager");
        var tanks = tanksObject.AddComponent<TanksManager>();
        tanks.buddyTutorial = Child("BuddyTutorial", tanksObject);
        // The first part of the companion tutorial starts shown and the third starts hidden.
        tanks.buddyTutorialPart3 = Child("BuddyTutorialPart3", tanksObject, false);

        var evolutionObject = Root("BuddieEvolution");
        var evolution = evolutionObject.AddComponent<BuddieEvolution>();
        // The popup starts hidden. The two labels and the image are its children, so they show and
        // hide with it.
        evolution.popup = Child("EvolutionPopup", evolutionObject, false);
        evolution.actualLevel = Child("ActualLevel", evolution.popup).AddComponent<Text>();
        evolution.nextLevel = Child("NextLevel", evolution.popup).AddComponent<Text>();
        evolution.nextImage = Child("NextImage", evolution.popup).AddComponent<GradientImage>();

        BuildPowerUps(gameManager, pieces, ui);

        // The card is not a root, so it stays an inactive template. buddyprefab points at it so
        // copies can be made from it.
        var card = BuildCard();
        var managerObject = Root("BuddiesManager");
        var manager = managerObject.AddComponent<BuddiesManager>();
        // Content carries the three list components, so SimpleScrollCulling.UpdateChildren reads
        // the cards placed under it.
        var content = Child("Content", managerObject);
        content.AddComponent<BuddyScroll>();
        manager.instantiateposition = content.transform;
        manager.buddyprefab = card.gameObject;
        manager.scrollcul = content.AddComponent<ScrollCulling>();
        manager.simplescrollcul = content.AddComponent<SimpleScrollCulling>();

        var screen = Root("CreatureScreen");
        // Builds 25 cards named char_1_1 to char_5_5. The name is also the buddieID, the same form
        // SaveLoadTrenga.GetMyBuddies(x, y) builds, so for x = 2 and y = 3 the card and the saved
        // key both use char_2_3.
        for (int x = 1; x <= 5; x++)
        {
            for (int y = 1; y <= 5; y++)
            {
                // Instantiating the component clones the whole inactive card object. The clone's
                // child fields point to the clone's own children.
                var copy = (Buddies)Object.Instantiate(card);
                copy.name = "char_" + x + "_" + y;
                copy.buddieID = copy.name;
                // Renaming the children gives every copy unique names, such as "char_2_3 timer",
                // so each one can be told apart by name.
                copy.charimage.name = copy.name + " image";
                copy.buddyevolutionNextLevel.name = copy.name + " level";
                copy.buddytimerslider.name = copy.name + " timer";
                copy.transform.SetParent(screen.transform, false);
                // The copy is marked active, but it stays hidden under the still-inactive screen
                // root until the closing loop runs.
                copy.gameObject.SetActive(true);
            }
        }

        BuildTower(Root("TowerConstruct"), pool);

        // Activation follows creation order, so AudioSFX wakes first and TowerConstruct wakes
        // last.
        foreach (var root in roots)
            root.SetActive(true);
    }

    static void BuildPowerUps(GameManager gameManager, PieceManager pieces, UI_manager ui)
    {
        var powerObject = Root("PowerUps");
        var power = powerObject.AddComponent<PowerUps>();
        power.gameManager = gameManager;
        power.piecemanager = pieces;
        power.uimanager = ui;
        // The companion container starts hidden, with its Animator and image. The loot container
        // starts shown.
        power.powerupBuddyContainer = Child("PowerupBuddyContainer", powerObject, false);
        power.animbuddy = power.powerupBuddyContainer.AddComponent<Animator>();
        power.imagebuddy = Child("BuddyImage", power.powerupBuddyContainer).AddComponent<GradientImage>();
        power.lootContainer = Child("LootContainer", powerObject);
        // The image effect sits under the hidden power-up effect, so it shows only once that
        // effect is shown.
        power.powerupfx = Child("PowerupFX", powerObject, false);
        power.imagebuddyfx = Child("BuddyImageFX", power.powerupfx).AddComponent<GradientImage>();
        power.powerUpButtonsGroup = Child("PowerUpButtons", powerObject);
        // Two buttons, each with an Animator and a PowerUpComponent, placed under the buttons
        // group.
        foreach (var button in new[] { "HealButton", "SwitchButton" })
        {
            var b = Child(button, power.powerUpButtonsGroup);
            b.AddComponent<Animator>();
            b.AddComponent<PowerUpComponent>();
        }
        power.spawnpointanim = Child("SpawnPoint", powerObject).AddComponent<Animator>();
        power.healLabel = Child("HealLabel", powerObject).AddComponent<Text>();
        power.switchLabel = Child("SwitchLabel", powerObject).AddComponent<Text>();
    }

    /// <summary>The creature card prefab: kept out of the scene, inactive.</summary>
    static Buddies BuildCard()
    {
        var card = new GameObject("Card");
        card.SetActive(false);
        var buddie = card.AddComponent<Buddies>();
        card.AddComponent<GradientImage>();
        card.AddComponent<Button>().interactable = false;
        card.AddComponent<Animator>();
        buddie.charimage = Child("CardImage", card).AddComponent<GradientImage>();
        buddie.buddyevolutionNextLevel = Child("CardLevel", card).AddComponent<Text>();
        buddie.buddytimerslider = Child("CardTimer", card).AddComponent<Slider>();
        return buddie;
    }

    /// <summary>Slot types by lane and column: 0 normal, 1 blocked, 2 stopper, 3 freeze, 4 bomb,
    /// 5 loot. A bomb in the middle lane reaches every kind.</summary>
    static readonly int[,] types = { { 2, 3, 3, 0 }, { 0, 4, 4, 1 }, { 0, 3, 0, 5 } };

    static void BuildTower(GameObject towerObject, ObjectPoolManager pool)
    {
        var tower = towerObject.AddComponent<TowerConstruct>();
        tower.lanes = new PillarLane[3];
        for (int l = 0; l < 3; l++)
        {
            var laneObject = Child("Lane" + l, towerObject);
            // Lanes stack upward at y = 0, 1 and 2. Inside each lane, slots run along x by column.
            laneObject.transform.localPosition = new Vector3(0, l, 0);
            var lane = laneObject.AddComponent<PillarLane>();
            lane.anim = laneObject.AddComponent<Animator>();
            lane.pillars = new GameObject[3];
            for (int p = 0; p < 3; p++)
                lane.pillars[p] = Child("Lane" + l + " pillar" + p, laneObject, false);
            lane.basepilllar = Child("Lane" + l + " base", laneObject, false);
            var slots = new Slot[4];
            for (int c = 0; c < 4; c++)
                slots[c] = BuildSlot(laneObject, l, c, lane.anim, pool);
            // The four columns go into the fields slot, slot1, slot2 and slot3 in column order.
            lane.slot = slots[0];
            lane.slot1 = slots[1];
            lane.slot2 = slots[2];
            lane.slot3 = slots[3];
            tower.lanes[l] = lane;
        }
        // These match the types table. Lane 0 columns 1 and 2 are both freeze slots, one for gold
        // and one for pearl. Lane 1 columns 1 and 2 are both bombs, with cooldowns 3 and 5.
        tower.lanes[0].slot1.freezeGold = true;
        tower.lanes[0].slot2.freezePearl = true;
        tower.lanes[1].slot1.bombcooldown = 3;
        tower.lanes[1].slot2.bombcooldown = 5;
    }

    static Slot BuildSlot(GameObject laneObject, int l, int c, Animator laneAnim, ObjectPoolManager pool)
    {
        // For example, lane 1 column 2 becomes "Slot1_2".
        string name = "Slot" + l + "_" + c;
        var go = Child(name, laneObject);
        go.transform.localPosition = new Vector3(c, 0, 0);
        var slot = go.AddComponent<Slot>();
        slot.lane = l;
        slot.column = c;
        slot.type = types[l, c];
        slot.materialslotFino = Load<Material>("Slots/fino");
        slot.materialNormal = Load<Material>("Slots/normal");
        slot.materialGold = Load<Material>("Slots/gold");
        slot.materialEnergy = Load<Material>("Slots/energy");
        slot.materialPearl = Load<Material>("Slots/pearl");
        slot.materialMagic = Load<Material>("Slots/magic");
        slot.materialBomb = Load<Material>("Slots/bomb");
        slot.materialIce = Load<Material>("Slots/ice");
        slot.rend = go.AddComponent<Renderer>();
        // Type 2 gets fino, 3 ice, 4 bomb and 5 magic. Types 0 and 1 both fall through to the
        // normal material.
        slot.rend.material = slot.type == 2 ? slot.materialslotFino : slot.type == 3 ? slot.materialIce : slot.type == 4 ? slot.materialBomb : slot.type == 5 ? slot.materialMagic : slot.materialNormal;
        // A blocked slot, type 1 (only Slot1_3 in the table), is built but not drawn.
        slot.rend.enabled = slot.type != 1;
        slot.meshref = go.AddComponent<MeshFilter>();
        slot.normalmesh = Load<Mesh>("Slots/normal");
        slot.specialmesh = Load<Mesh>("Slots/special");
        // Every slot starts on the normal mesh. The special mesh is only loaded here, not shown.
        slot.meshref.mesh = slot.normalmesh;
        slot.myAnimator = go.AddComponent<Animator>();
        // All four slots of a lane share that lane's Animator.
        slot.parentRef = laneAnim;
        slot.highlight = Child(name + " highlight", go, false);
        slot.shatterIceCube = Child(name + " ice shatter", go, false);
        slot.shatterIceCube.AddComponent<Animator>();
        slot.shatterBombCube = Child(name + " bomb shatter", go, false);
        slot.shatterBombAnim = slot.shatterBombCube.AddComponent<Animator>();
        slot.paticleIce = Child(name + " ice particles", go, false);
        slot.particleBomb = Child(name + " bomb particles", go, false);
        slot.specialFreeze = Child(name + " special freeze", go, false);
        slot.scoreline = Child(name + " score", go, false);
        slot.scorelabel = slot.scoreline.AddComponent<TextMesh>();
        // The bomb line shows only on bomb slots (Slot1_1 and Slot1_2), and the loot line only on
        // the loot slot, Slot2_3.
        slot.bombline = Child(name + " bomb line", go, slot.type == 4);
        slot.bomblabel = slot.bombline.AddComponent<TextMesh>();
        slot.lootline = Child(name + " loot line", go, slot.type == 5);
        slot.lootref = slot.lootline.AddComponent<SpriteRenderer>();
        // The loot sprites are kept in the order gold, pearl, energy.
        slot.lootimages = new[] { Load<Sprite>("Loot/gold"), Load<Sprite>("Loot/pearl"), Load<Sprite>("Loot/energy") };
        slot.poolManager = pool;
        return slot;
    }
}
