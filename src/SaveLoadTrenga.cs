/*
 * Reads and writes the player's saved data through PlayerPrefs. Every key is "Trenga_" plus a
 * lower-case name, followed by "_" and the creature id, tutorial step or world where the value
 * belongs to one. Each Set of an amount adds to what is saved, so SetPearl(720) gives 720 more
 * pearls and SetPowerUpSwitch(-1) spends one switch; SetPremiumEnergy alone stores the value it
 * is given, because its caller adds first.
 */
using UnityEngine;

public enum TutorialStep {
    BuddieEvolution
}

public enum WorldLevels {
    world1,
    world2,
    world3
}

public static class SaveLoadTrenga {

    const string prefix = "Trenga_";

    static void Add(string _key, int _amount) {
        PlayerPrefs.SetInt(prefix + _key, PlayerPrefs.GetInt(prefix + _key) + _amount);
    }

    /// <summary>
    /// A creature that never evolved is at level 1.
    /// </summary>
    public static int GetBuddyLevel(string _id) {
        return PlayerPrefs.GetInt(prefix + "buddylevel_" + _id, 1);
    }

    public static bool GetMyBuddies(string _id) {
        return PlayerPrefs.GetInt(prefix + "mybuddies_" + _id) == 1;
    }

    public static bool GetMyBuddies(int _x, int _y) {
        return GetMyBuddies("char_" + _x + "_" + _y);
    }

    /// <summary>
    /// The end time of the creature's running evolution, or null when none runs.
    /// </summary>
    public static string GetBuddyEvolutionTimer(string _id) {
        if (!PlayerPrefs.HasKey(prefix + "evolution_" + _id)) {
            return null;
        }
        return PlayerPrefs.GetString(prefix + "evolution_" + _id);
    }

    public static void SetBuddiesTankPoints(float _points) {
        PlayerPrefs.SetFloat(prefix + "buddiestankpoints", PlayerPrefs.GetFloat(prefix + "buddiestankpoints") + _points);
    }

    public static bool GetTutorialTriggered(int _step) {
        return PlayerPrefs.GetInt(prefix + "tutorial_" + _step) == 1;
    }

    public static void SetTutoriaTriggered(int _step) {
        PlayerPrefs.SetInt(prefix + "tutorial_" + _step, 1);
    }

    public static int GetCoins() {
        return PlayerPrefs.GetInt(prefix + "coins");
    }

    public static void SetCoins(int _coins) {
        Add("coins", _coins);
    }

    public static int GetPearl() {
        return PlayerPrefs.GetInt(prefix + "pearl");
    }

    public static void SetPearl(int _pearl) {
        Add("pearl", _pearl);
    }

    public static void SetMagicWand(int _magicwand) {
        Add("magicwand", _magicwand);
    }

    public static void SetKey(int _key) {
        Add("key", _key);
    }

    public static int GetPowerUpHeal() {
        return PlayerPrefs.GetInt(prefix + "powerupheal");
    }

    public static void SetPowerUpHeal(int _heal) {
        Add("powerupheal", _heal);
    }

    public static int GetPowerUpSwitch() {
        return PlayerPrefs.GetInt(prefix + "powerupswitch");
    }

    public static void SetPowerUpSwitch(int _switch) {
        Add("powerupswitch", _switch);
    }

    public static int GetPremiumEnergy() {
        return PlayerPrefs.GetInt(prefix + "premiumenergy");
    }

    public static void SetPremiumEnergy(int _energy) {
        PlayerPrefs.SetInt(prefix + "premiumenergy", _energy);
    }

    /// <summary>
    /// The highest level reached in the world, 0 before its first level is won.
    /// </summary>
    public static int GetMaxLevel(WorldLevels _world) {
        return PlayerPrefs.GetInt(prefix + "maxlevel_" + _world);
    }

    /// <summary>
    /// The name of the world being played, world1 until another is chosen.
    /// </summary>
    public static string GetActualWorldLevelW() {
        return PlayerPrefs.GetString(prefix + "actualworld", WorldLevels.world1.ToString());
    }

    /// <summary>
    /// The level being played in that world, 1 until another is chosen.
    /// </summary>
    public static int GetActualWorldLevel() {
        return PlayerPrefs.GetInt(prefix + "actualworldlevel", 1);
    }
}
