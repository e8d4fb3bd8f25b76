/*
 * Feedback effects shown around the creature list; ClearFX hides them all.
 */
using UnityEngine;

public class Feedbackfx : MonoBehaviour {

    public GameObject[] effects;

    public void ClearFX() {
        for (int i = 0; i < effects.Length; i++) {
            effects[i].SetActive(false);
        }
    }
}
