/*
 * Culls the entries of a scroll list that lie outside its view. UpdateChildren re-reads the
 * entries under this object after they change, and activeScroll turns the culling on.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleScrollCulling : MonoBehaviour {

    public bool activeScroll;

    List<GameObject> children = new List<GameObject>();

    public void UpdateChildren() {
        children.Clear();
        for (int i = 0; i < transform.childCount; i++) {
            children.Add(transform.GetChild(i).gameObject);
        }
    }
}
