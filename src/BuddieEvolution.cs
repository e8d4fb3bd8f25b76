/*
 * The evolution popup: ReceiveBuddieInfo opens it for one creature, with its level and the next one
 * and the look it will have at the next level. Timer tells a creature's card whether the saved
 * end time of its evolution has come.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BuddieEvolution : MonoBehaviour {

    public GameObject popup;
    public Text actualLevel;
    public Text nextLevel;
    public GradientImage nextImage;

    Buddies buddie;

    public void ReceiveBuddieInfo(Buddies _buddie) {
        buddie = _buddie;
        int _lv = SaveLoadTrenga.GetBuddyLevel(buddie.buddieID);
        popup.SetActive(true);
        actualLevel.text = "LV " + _lv;
        nextLevel.text = "LV " + (_lv + 1);
        buddie.ONBuddyEvolution(_lv, _lv + 1, nextImage);
    }

    /// <summary>
    /// Reports true when _now has reached the end time saved for _id. DateTime.Parse throws if
    /// none is saved.
    /// </summary>
    public IEnumerator Timer(DateTime _now, string _id, Action<bool> _done) {
        _done(_now >= DateTime.Parse(SaveLoadTrenga.GetBuddyEvolutionTimer(_id)));
        yield break;
    }
}
