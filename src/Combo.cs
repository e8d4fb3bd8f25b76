/*
 * Combo effects over the tower; SharkFx shows the shark effect.
 */
using UnityEngine;

public class Combo : MonoBehaviour {

    public GameObject sharkfx;

    public void SharkFx() {
        sharkfx.SetActive(true);
    }
}
