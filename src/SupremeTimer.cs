/*
 * Offsets added to each field of the device clock wherever the game reads the time; all 0 unless
 * set, so the device clock is used as it is.
 */
using UnityEngine;

public class SupremeTimer : MonoBehaviour {

    public static SupremeTimer instance;

    public int _yr;
    public int _mnth;
    public int _day;
    public int _hour;
    public int _min;
    public int _sec;

    void Awake() {
        instance = this;
    }
}
