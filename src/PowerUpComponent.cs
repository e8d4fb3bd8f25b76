/*
 * Caches this object's Animator when it wakes and holds mypoweruptime, which starts at -1.
 */
using UnityEngine;

public class PowerUpComponent : MonoBehaviour {
	public Animator animatoreference;
	public int mypoweruptime = -1;
	// Use this for initialization
	void Awake () {
		animatoreference = gameObject.GetComponent<Animator> ();
	}
}
