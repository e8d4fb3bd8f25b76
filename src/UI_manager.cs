/*
 * The game's HUD: the first-time-experience animator, the player's life and its label.
 * HealPowerUp adds the given life and shows the new total.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_manager : MonoBehaviour {

    public Animator firstExp;
    public int maxlife;
    public int lifepoints;
    public Text lifelabel;

    public void HealPowerUp(int _life) {
        lifepoints += _life;
        lifelabel.text = lifepoints.ToString();
    }
}
