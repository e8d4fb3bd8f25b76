/*
 * Plays the game's sound effects, each clip once through one AudioSource. BuddieEvolve plays the
 * sound of the companion's power-up, buddieclips[0] for power-up 1.
 */
using UnityEngine;

public class AudioSFX : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so it stays null until the AudioSFX object is shown. If several wake, the last
    /// one wins.
    /// </summary>
    public static AudioSFX instance;

    /// <summary>
    /// PlayOneShot lets clips overlap on this one source instead of cutting each other off.
    /// </summary>
    public AudioSource source;
    public AudioClip click1;
    public AudioClip click2;
    public AudioClip powerup;
    public AudioClip powerupSwitch;
    public AudioClip powerupHeal;
    public AudioClip ice;
    public AudioClip bomb;
    public AudioClip[] buddieclips;

    void Awake() {
        instance = this;
    }

    public void Click1() {
        source.PlayOneShot(click1);
    }

    public void Click2() {
        source.PlayOneShot(click2);
    }

    public void Powerup() {
        source.PlayOneShot(powerup);
    }

    public void PowerupSwitch() {
        source.PlayOneShot(powerupSwitch);
    }

    public void PowerupHeal() {
        source.PlayOneShot(powerupHeal);
    }

    public void PlayIce() {
        source.PlayOneShot(ice);
    }

    public void PlayBomb() {
        source.PlayOneShot(bomb);
    }

    /// <summary>
    /// The clip depends only on the power-up id. Id 1 plays buddieclips[0], and the level argument
    /// does not change the sound.
    /// </summary>
    public void BuddieEvolve(int _powerupID, int _level) {
        source.PlayOneShot(buddieclips[_powerupID - 1]);
    }
}
