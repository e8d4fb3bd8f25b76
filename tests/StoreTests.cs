/*
 * Exercises the in-app store by loading a game, calling the store's buy, restore and
 * ProcessPurchase entry points with Unity Purchasing types, and then reading back three things:
 * the PlayerPrefs balances, which popup object is active in the scene, and the text returned by
 * Game.Output. Saved reads balances in Keys order, so every expected amounts array must follow
 * that order. To reach the uninitialised branches, several tests null the static
 * Store.m_StoreController after Game.Load. The initialisation test nulls it before loading, so a
 * non-null controller afterwards shows that loading created it.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

public class StoreTests
{
    /// <summary>
    /// Index i of every expected amounts array is the balance stored under "Trenga_" + Keys[i].
    /// </summary>
    static readonly string[] Keys = { "pearl", "coins", "magicwand", "key", "powerupheal", "powerupswitch", "premiumenergy" };

    static int[] Saved()
    {
        var amounts = new int[Keys.Length];
        for (int i = 0; i < Keys.Length; i++)
            amounts[i] = PlayerPrefs.GetInt("Trenga_" + Keys[i]);
        return amounts;
    }

    static void LoadWithOneOfEach()
    {
        // Every balance starts at 1, so a purchase that grants nothing (the balance stays 1) can
        // be told apart from one that resets a balance to 0.
        var prefs = new (string, object)[Keys.Length];
        for (int i = 0; i < Keys.Length; i++)
            prefs[i] = ("Trenga_" + Keys[i], 1);
        Game.Load(prefs);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so a popup that exists but is inactive counts
    /// as not shown.
    /// </summary>
    static bool Shown(string popup) { return GameObject.Find(popup) != null; }

    static PurchaseEventArgs Purchase(string id)
    {
        // Uses the controller's own product when it knows the id. Otherwise it builds a consumable
        // with the id as both identifiers and a price of 0 USD, so ProcessPurchase still receives
        // a product, as with "buynothing".
        return new PurchaseEventArgs(Store.m_StoreController.products.WithID(id)
            ?? new Product(new ProductDefinition(id, id, ProductType.Consumable), new ProductMetadata(0m, "USD")));
    }

    [Fact]
    public void A_buy_answers_unpaid_and_shows_the_error_popup()
    {
        LoadWithOneOfEach();
        // The buy goes through SendMessage on the scene's Store object. It is expected to end as
        // PaymentDeclined, so only the error popup appears and every balance keeps the loaded 1.
        var output = Game.Output(() => GameObject.Find("Store").SendMessage("BuyConsumable", "buypearlpack90"));

        Assert.Contains("Purchasing product asychronously: 'buypearlpack90'", output);
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'buypearlpack90', PurchaseFailureReason: PaymentDeclined", output);
        Assert.True(Shown("ErrorPopup"));
        Assert.False(Shown("BoughtPopup"));
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, Saved());
    }

    [Fact]
    public void The_store_is_initialised_on_Awake_with_every_product()
    {
        // Nulled before loading so the assertion below can only pass if Game.Load set up a new
        // controller.
        Store.m_StoreController = null;
        Game.Load();

        Assert.NotNull(Store.m_StoreController);
        foreach (var id in new[] { "buypearlpack90", "buypearlpack300", "buypearlpack1800", "buypearlpack3700", "buypearlpack8000", "buyenergy", "buypearlpack300off",
            "buymagicwand300off", "buygold200off", "buymagicwand", "buykeys15", "buygold3500", "buyheal", "buyswitch" })
            Assert.Equal(id, Store.m_StoreController.products.WithID(id).definition.id);
    }

    [Fact]
    public void Store_instance_is_the_scenes_store_or_a_new_one_when_it_is_gone()
    {
        Game.Load();
        var store = Game.Find<Store>("Store");
        Assert.Same(store, Store.instance);

        // Once the scene's store is destroyed, Store.instance must return a different store, and
        // it must be the one now found under the name Store.
        Object.Destroy(store.gameObject);
        Assert.NotSame(store, Store.instance);
        Assert.Same(Game.Find<Store>("Store"), Store.instance);
    }

    [Theory]
    [InlineData(true, "BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase")]
    [InlineData(false, "BuyProductID FAIL. Not initialized.")]
    public void A_buy_of_an_unknown_id_or_before_initialising_shows_the_error_popup(bool initialised, string line)
    {
        Game.Load();
        if (!initialised)
            Store.m_StoreController = null;
        // Each case pairs its state with the id that reaches only its own failure: an unknown id
        // on an initialised store, and a real id on an uninitialised one.
        var output = Game.Output(() => Store.instance.BuyConsumable(initialised ? "buynothing" : "buyheal"));

        // Equal on the whole trimmed text: nothing may be written besides the failure line and the
        // popup line.
        Assert.Equal(line + "\nErrorPopup shown", output.Trim());
    }

    [Theory]
    [InlineData(true, "RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer")]
    [InlineData(false, "RestorePurchases FAIL. Not initialized.")]
    public void Restoring_is_not_supported_off_Apple_and_needs_an_initialised_store(bool initialised, string line)
    {
        Game.Load();
        if (!initialised)
            Store.m_StoreController = null;

        // Only the single failure line may be output, with nothing before or after it.
        Assert.Equal(line, Game.Output(() => Store.instance.RestorePurchases()).Trim());
    }

    // Amounts in the order of Keys: pearl, coins, magic wand, key, heal, switch, premium energy.
    [Theory]
    [InlineData("buypearlpack90", "Pearls", new[] { 720, 0, 0, 0, 0, 0, 0 }, "Pearl 720 inAppStore item06")]
    [InlineData("buypearlpack300", "Pearls", new[] { 2400, 0, 0, 0, 0, 0, 0 }, "Pearl 2400 inAppStore item05")]
    [InlineData("buypearlpack1800", "Pearls", new[] { 8400, 0, 0, 0, 0, 0, 0 }, "Pearl 8400 inAppStore item03")]
    [InlineData("buypearlpack3700", "Pearls", new[] { 30000, 0, 0, 0, 0, 0, 0 }, "Pearl 30000 inAppStore item02")]
    [InlineData("buypearlpack8000", "Pearls", new[] { 100000, 0, 0, 0, 0, 0, 0 }, "Pearl 100000 inAppStore item01")]
    [InlineData("buyenergy", "Energy", new[] { 0, 0, 0, 0, 0, 0, 320 }, "Energy 320 promotionStore item22")]
    [InlineData("buypearlpack300off", "Pearl OFF", new[] { 24900, 0, 0, 0, 0, 0, 0 }, "Pearl 24900 promotionStore item23")]
    [InlineData("buymagicwand300off", "Magic Wand OFF", new[] { 0, 20000, 4, 0, 0, 0, 0 }, "MagicWand 4 promotionStore item24", "Gold 20000 promotionStore item24")]
    [InlineData("buygold200off", "Gold OFF", new[] { 0, 200000, 0, 0, 0, 0, 0 }, "Gold 200000 promotionStore item21")]
    [InlineData("buymagicwand", "PEARL MWAND", new[] { 4200, 0, 5, 0, 0, 0, 0 }, "Pearl 4200 contextualStore item38", "MagicWand 5 contextualStore item38")]
    [InlineData("buykeys15", "KEY", new[] { 0, 0, 0, 24, 0, 0, 0 }, "Key 24 contextualStore item41")]
    [InlineData("buygold3500", "GOLD", new[] { 0, 24000, 0, 0, 0, 0, 0 }, "Gold 24000 contextualStore item43")]
    [InlineData("buyheal", "POWERUP", new[] { 0, 0, 0, 0, 1, 0, 0 }, "Powerup 1 inAppStore item47")]
    [InlineData("buyswitch", "POWERUP", new[] { 0, 0, 0, 0, 0, 1, 0 }, "Powerup 1 inAppStore item48")]
    public void A_purchase_adds_its_amounts_shows_the_purchase_popup_and_sends_its_analytics(string id, string type, int[] grants, params string[] resources)
    {
        // grants holds only what the purchase adds. Each entry is raised by the 1 that
        // LoadWithOneOfEach stored. For example, buypearlpack90 expects 720 + 1 = 721 pearls and 1
        // of every other key.
        LoadWithOneOfEach();
        var result = PurchaseProcessingResult.Pending;
        var output = Game.Output(() => result = Store.instance.ProcessPurchase(Purchase(id)));

        Assert.Equal(PurchaseProcessingResult.Complete, result);
        for (int i = 0; i < grants.Length; i++)
            grants[i]++;
        Assert.Equal(grants, Saved());
        Assert.True(Shown("BoughtPopup"));
        Assert.False(Shown("ErrorPopup"));
        Assert.Contains("ProcessPurchase: PASS. Product: '" + id + "'", output);
        // A pack that grants two resources, such as buymagicwand300off or buymagicwand, must log
        // one analytics line per resource.
        foreach (var resource in resources)
            Assert.Contains("GameAnalytics resource Source " + resource, output);
        Assert.Contains("Seeds purchase " + id + " 0", output);
        Assert.Contains("GameAnalytics business " + type + " " + id + " 0 USD Store Gameplay", output);
        Assert.Contains("AppsFlyer event af_purchase", output);
    }

    [Fact]
    public void A_seeds_in_app_pack_and_a_purchase_outside_gameplay_are_reported_as_such()
    {
        // No prefs are loaded here, and the pearl balance must end at exactly the 8400 granted.
        Game.Load();
        Store.instance.seedsinapp = true;
        SceneManager.LoadScene("LevelSelect");
        var output = Game.Output(() => Store.instance.ProcessPurchase(Purchase("buypearlpack1800")));

        Assert.Contains("Seeds in-app message purchase buypearlpack1800 0", output);
        Assert.Contains("Seeds show count box-of-pearls", output);
        // For the same id, the gameplay theory expects item03 and "Gameplay", while this test
        // expects item04 and "Level Select", together with the two Seeds lines.
        Assert.Contains("GameAnalytics resource Source Pearl 8400 inAppStore item04", output);
        Assert.Contains("GameAnalytics business Pearls buypearlpack1800 0 USD Store Level Select", output);
        Assert.Equal(8400, SaveLoadTrenga.GetPearl());
    }

    [Fact]
    public void An_unknown_product_shows_the_error_popup_and_grants_nothing()
    {
        LoadWithOneOfEach();
        var output = Game.Output(() => Store.instance.ProcessPurchase(Purchase("buynothing")));

        // An unknown id changes no balance, shows only the error popup and writes no analytics
        // line of any kind.
        Assert.Contains("ProcessPurchase: FAIL. Unrecognized product: 'buynothing'", output);
        Assert.True(Shown("ErrorPopup"));
        Assert.False(Shown("BoughtPopup"));
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, Saved());
        Assert.DoesNotContain("GameAnalytics", output);
    }
}
