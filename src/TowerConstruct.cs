/*
 * The tower: its lanes from the bottom up. On Awake it links every slot to its neighbours: left
 * and right are the slots beside it in its lane, and up and down the slot of the same column in
 * the lane above and below. Slots at the ends of a lane, and in the top and bottom lanes, keep no
 * neighbour on that side.
 */
using UnityEngine;

public class TowerConstruct : MonoBehaviour {

    public PillarLane[] lanes;

    void Awake() {
        for (int l = 0; l < lanes.Length; l++) {
            Slot[] _slots = Slots(lanes[l]);
            for (int c = 0; c < _slots.Length; c++) {
                if (c > 0) {
                    _slots[c].SetLeftBlock(_slots[c - 1].gameObject);
                }
                if (c < _slots.Length - 1) {
                    _slots[c].SetRightBlock(_slots[c + 1].gameObject);
                }
                if (l > 0) {
                    _slots[c].SetDownBlock(Slots(lanes[l - 1])[c].gameObject);
                }
                if (l < lanes.Length - 1) {
                    _slots[c].SetUpBlock(Slots(lanes[l + 1])[c].gameObject);
                }
            }
        }
    }

    Slot[] Slots(PillarLane _lane) {
        return new Slot[] { _lane.slot, _lane.slot1, _lane.slot2, _lane.slot3 };
    }
}
