/*
 * A screen fade; FadeIn plays its fade-in on this object's Animator.
 */
using UnityEngine;

public class Fade : MonoBehaviour {

    public void FadeIn() {
        GetComponent<Animator>().Play("FadeIn");
    }
}
