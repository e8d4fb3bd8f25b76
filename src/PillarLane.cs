/*
 * Drives one lane of the tower: its pillar visuals, its four slots and its slide into place. The
 * lane animator starts disabled; OpenAllSlots shows every slot that isn't blocked and plays the
 * lane-in animation, and FreezeSlots and DisableAllGameObject pass the same call to all four
 * slots. StartTowerAnim is a coroutine that eases the lane to local z 0.
 */
using UnityEngine;
using System.Collections;

public class PillarLane : MonoBehaviour {

	public GameObject[] pillars;
	TowerConstruct tower;
	int line;

	public Slot slot;
	public Slot slot1;
	public Slot slot2;
	public Slot slot3;
	public GameObject basepilllar;
    public Animator anim;

    
    float startTime;
    float journeyLength;
    public float speed = 1.0F;
    float limit ;
    
	public IEnumerator StartTowerAnim(){        
        
        limit = 0;
        startTime = Time.time;
        journeyLength = Vector3.Distance(transform.localPosition, new Vector3(transform.localPosition.x, transform.localPosition.y, 0));
 
        // If z starts at or below 0 the loop never runs, which also keeps journeyLength from being
        // 0 in the division.
        while (transform.localPosition.z > 0)
        {
            float distCovered = (Time.time - startTime) * speed;
            float fracJourney = distCovered / journeyLength;
            // Lerping from the current position eases the motion out, and once fracJourney reaches
            // 1 it lands exactly on z 0: with z 2 and speed 1 that happens after 2 seconds.
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, transform.localPosition.y, 0), fracJourney);
            yield return null;
        }
	}
    
    
    void Awake()
    {
        anim.enabled = false;
    }

	void Start () {
		line = slot.lane;
		pillars [line].SetActive (true);
		if (line == 0) {
			basepilllar.SetActive(true);
		}
	}

	public void OpenAllSlotsEndless(){
		basepilllar.SetActive(false);
		OpenAllSlots ();
	}

	public void OpenAllSlots(){

		// Blocked slots (type 1) stay hidden.
		if(slot.type != 1)
			slot.rend.enabled = true;
		if(slot1.type != 1)
			slot1.rend.enabled = true;
		if(slot2.type != 1)
			slot2.rend.enabled = true;
		if(slot3.type != 1)
			slot3.rend.enabled = true;
		
		anim.enabled = true;
		
		anim.SetTrigger ("lanein");
	}

	public void FreezeSlots(){
		slot.BlockFreeze();
		slot1.BlockFreeze();
		slot2.BlockFreeze();
		slot3.BlockFreeze();
	}

	public void DisableAllGameObject(){
		slot.DisablePiece ();
		slot1.DisablePiece ();
		slot2.DisablePiece ();
		slot3.DisablePiece ();
	}

	public void DestroyAllGameObject(){
		slot.DestroyPiece ();
		slot1.DestroyPiece ();
		slot2.DestroyPiece ();
		slot3.DestroyPiece ();
	}

	public bool GetIsIceLane(){
		// Type 3 is freeze, so one frozen slot makes this an ice lane.
		if (slot.type == 3 || slot1.type == 3 || slot2.type == 3 || slot3.type == 3) {
			return true;
		}
		return false;
	}

}
