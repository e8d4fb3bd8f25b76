/*
 * The level's missions; only named as a field type.
 */
using UnityEngine;

public class Missions : MonoBehaviour {
}
