/*
 * The player's party: EntryParty keeps the creature chosen as companion and hands it to
 * PlayerStatsTrenga for the game, and DelayOpen starts the staggered reveal of the creature list.
 */
using UnityEngine;

public class Party : MonoBehaviour {

    Buddies buddie;

    public void EntryParty(Buddies _buddie) {
        buddie = _buddie;
        PlayerStatsTrenga.instance.SetBuddie(buddie);
    }

    public void DelayOpen() {
        BuddiesManager _manager = FindObjectOfType<BuddiesManager>();
        _manager.StartCoroutine(_manager.SetActiveBuddies());
    }
}
