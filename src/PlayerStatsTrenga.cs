/*
 * Holds what the player brings into a game; here the companion creature that the Party hands over.
 * GetBuddie gives null until a companion joins.
 */
using UnityEngine;

public class PlayerStatsTrenga : MonoBehaviour {

    public static PlayerStatsTrenga instance;

    Buddies buddie;

    void Awake() {
        instance = this;
    }

    public void SetBuddie(Buddies _buddie) {
        buddie = _buddie;
    }

    public Buddies GetBuddie() {
        return buddie;
    }
}
