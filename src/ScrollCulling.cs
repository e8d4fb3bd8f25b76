/*
 * Culling for a scroll list; only named as a field type.
 */
using UnityEngine;

public class ScrollCulling : MonoBehaviour {
}
