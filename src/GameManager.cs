/*
 * Holds the state of a game: gamecontrol says whether the player may choose a piece or must wait.
 * ShowStore opens the store panel.
 */
using UnityEngine;

public enum GameController {
    choicepiece,
    wait
}

public enum Levelsname {
    GamePlay
}

public class GameManager : MonoBehaviour {

    public GameController gamecontrol;
    public GameObject storepanel;

    public void ShowStore() {
        storepanel.SetActive(true);
    }
}
