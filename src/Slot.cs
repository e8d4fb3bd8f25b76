/*
 * Models one cell of the tower grid: its type, materials and effects, and links to four neighbours
 * wired through SetDownBlock and its siblings. Bomb slots count down through DecreaseCooldownBomb
 * and pulse faster as they near 1. BlockBombExplode clears the bomb, then after 0.35 s strikes its
 * surrounding cells, so bombs nearby start their own explosions in a chain. Frozen cells struck
 * this way thaw into normal, gold or pearl and are then immune to SetEmpty, while other cells
 * become blocked. A companion with powerupID 4 and charges spends one charge per emptied slot and
 * launches a shark effect.
 */
using UnityEngine;
using System.Collections;

public class Slot : MonoBehaviour {

	public int lane;
	public int column;
	public int type; // 0 - normal
 					//	1 - bloqued
					//	2 - stoper
					//  3 - freeze
					//  4 - bomb
					//  5 - loot
					//  6 - block freeze with tile from above
					// 11 - gold freeze
					// 12 - pearl freeze

	public int face; // 0 -> up
					// 1 -> left
					// 2 -> rifht
					// 3 -> down

	public int bombcooldown;

	/// <summary>
	/// Decide what a freeze slot thaws into: pearl wins over gold, otherwise normal.
	/// </summary>
	public bool freezeGold;
	public bool freezePearl;

	public Material materialslotFino;
	public Material materialNormal;
	public Material materialGold;
	public Material materialEnergy;
	public Material materialPearl;
	public Material materialMagic;
	public Material materialBomb;
	public Material materialIce;

	/// <summary>
	/// Neighbour cells; they stay null until set, and callers check the GameObject getter before
	/// asking for its Slot.
	/// </summary>
	GameObject downBlock;
	GameObject upBlock;
	GameObject leftBlock;
	GameObject rightBlock;

	Slot downBlockSlot;
	Slot upBlockSlot;
	Slot leftBlockSlot;
	Slot rightBlockSlot;
	public GameObject highlight;

	public Renderer rend;

	public Mesh specialmesh;
	public Mesh normalmesh;
	public MeshFilter meshref;

	public GameObject shatterIceCube;
	public GameObject shatterBombCube;

	public GameObject paticleIce;
    public GameObject particleBomb;
    public GameObject specialFreeze;

    public GameObject scoreline;
    public GameObject bombline;
    public GameObject lootline;

    public TextMesh scorelabel;
    public TextMesh bomblabel;

    public Sprite[] lootimages;
    public SpriteRenderer lootref;

    public Animator parentRef;
    public Animator myAnimator;
    public Animator shatterBombAnim;

	/// <summary>
	/// Set when a blast thaws this slot; from then on SetEmpty returns at once.
	/// </summary>
	bool bombprotected = false;

	UI_manager uimanager;
	Missions missions;
	Combo combo;

	/// <summary>
	/// Value passed to ForceFX; above 3 it lets a bomb whose cooldown is still above 3 pulse.
	/// </summary>
	int forcefxnum = 0;

	/// <summary>
	/// Once SetPulse runs, the pulse trigger is no longer refired; later steps only change its
	/// speed.
	/// </summary>
	bool _isPulse = false;


	Vector3 initialLocalPos;

    PowerUps powerup;
    public ObjectPoolManager poolManager;
    private TowerConstruct _tower;

    /// <summary>
    /// Stopper (2) and blocked (1) slots fail; every other type passes.
    /// </summary>
    public bool CheckBlock(){
		if (type == 2) {
			return false;		
		}else if(type == 1){
			return false;
		}
		return true;
	}

	public void DecreaseCooldownBomb(){
		// Has no lower bound; visuals react only at 3, 2 and 1.
		bombcooldown--;
		FXCooldown ();
	}

	public int GetCooldownBomb(){
		return bombcooldown;
	}

	public void SetCooldownBomb(int _cd){
		bombcooldown = _cd;
	}

	public void ForceFX(int _forcefx){
		forcefxnum = _forcefx;
		FXCooldown ();
	}

	public void FXCooldown(){
		// Cooldown 3 starts the pulse, 2 sets speed 1, and 1 sets speed 2 and shows the bomb
		// particles; after 2 has set _isPulse, step 1 only changes speed.
		if (bombcooldown == 3) {
				if(!_isPulse)
					if(myAnimator != null){
						myAnimator.enabled = true;
						myAnimator.SetTrigger("pulse");
					}
			
		} else if (bombcooldown == 2) {
			if(!_isPulse)
				if(myAnimator != null){
					myAnimator.enabled = true;
					myAnimator.SetTrigger("pulse");
				}
			SetPulse(1f);
		} else if (bombcooldown == 1) {
			if(!_isPulse)
				if(myAnimator != null){
					myAnimator.enabled = true;
					myAnimator.SetTrigger("pulse");
				}
				SetPulse(2f);

			if (particleBomb != null) {
				particleBomb.SetActive(true);
			}

		} else if(forcefxnum > 3 && bombcooldown > 3){
			
			if(!_isPulse)
				if(myAnimator != null){
					myAnimator.enabled = true;
					myAnimator.SetTrigger("pulse");
				}
		}
	}
	void SetPulse(float _speed){
		// With no animator nothing changes and _isPulse stays false.
		if (myAnimator != null) {
			_isPulse = true;
			myAnimator.SetFloat ("speedpulse",_speed);
        }
	}

	public void SetImageLoot(int _id){
		// _id indexes lootimages directly and must be within its bounds.
		lootref.sprite = lootimages[_id];
	}

	public void SetDownBlock(GameObject _block){
		downBlock = _block;
	}
	public void SetUpBlock(GameObject _block){
		upBlock = _block;
	}
	public void SetLeftBlock(GameObject _block){
		leftBlock = _block;
	}
	public void SetRightBlock(GameObject _block){
		rightBlock = _block;
	}

	public GameObject GetDownBlock(){
		return downBlock;
	}

	public GameObject GetUpBlock(){
		return upBlock;
	}

	public GameObject GetLeftBlock(){
		return leftBlock;
	}

	public GameObject GetRightBlock(){
		return rightBlock;
	}

	public Slot GetDownBlockSlot(){
		// The return reads downBlock itself, so callers check GetDownBlock() first; the up, left
		// and right getters work the same way.
		if (downBlock != null) {
			if( downBlockSlot == null )
				downBlockSlot = downBlock.GetComponent<Slot>();
		}
		return downBlock.GetComponent<Slot>();
	}
	
	public Slot GetUpBlockSlot(){
		
		if (upBlock != null) {
			if( upBlockSlot == null )
				upBlockSlot = upBlock.GetComponent<Slot>();
		}
		return upBlock.GetComponent<Slot>();
	}

	public Slot GetLeftBlockSlot(){
		
		if (leftBlock != null) {
			if( leftBlockSlot == null )
				leftBlockSlot = leftBlock.GetComponent<Slot>();
		}
		return leftBlock.GetComponent<Slot>();
	}

	public Slot GetRightBlockSlot(){
		
		if (rightBlock != null) {
			if( rightBlockSlot == null )
				rightBlockSlot = rightBlock.GetComponent<Slot>();
		}
		return rightBlock.GetComponent<Slot>();
	}

	public void SetMaterialFino(){
		rend.material = materialslotFino;
	}

	public void SetMaterialBomb(){
		rend.material = materialBomb;
	}

	public void SetMaterialIce(){
		rend.material = materialIce;
		paticleIce.SetActive (true);
	}

	public void SetMaterialNormal(){
		rend.material = materialNormal;
	}

	public void SetMaterialGold(){
		rend.material = materialGold;
	}
	public void SetMaterialMagic(){
		rend.material = materialMagic;
	}
	public void SetMaterialPearl(){
		rend.material = materialPearl;
	}
	
	public void SetMaterialEnergy(){
		rend.material = materialEnergy;	
	}
	
    void Start(){
    	// Kept so ResetState can put the slot back at this x and y with z 0.
    	initialLocalPos = transform.localPosition;
    }

	//FREEZE SLOT | TYPE 3
	public void BlockFreeze(){
		// A freeze slot thaws instead of being blocked; any other type is hidden, set to 1 and has
		// its bomb effects stopped.
		if (type == 3) {
				SetFreeze();
		} else {
			rend.enabled = false;
			type = 1;
            if (particleBomb!= null)
            {
                particleBomb.SetActive(false);
            }
            if (myAnimator != null)
            {
                myAnimator.enabled = false;
            }
		}
	}

	void SetFreeze(){
		// Plays the shatter and picks the thawed type: pearl 12, gold 11 or normal 0.
		shatterIceCube.SetActive(true);
		AudioSFX.instance.PlayIce();
		if(freezePearl){
			type = 12;
			SetMaterialPearl();
		}else if(freezeGold){
			type = 11;
			SetMaterialGold();
		}else{
			type = 0;
			SetMaterialNormal();
		}
		shatterIceCube.GetComponent<Animator>().SetTrigger("explode");
	}

	void SetFreezeBomb(){
		shatterIceCube.SetActive(true);
		AudioSFX.instance.PlayIce();
		// Unlike SetFreeze, marks the slot so this and any later SetEmpty leave it standing.
		bombprotected = true;
		if(freezePearl){
			type = 12;
			SetMaterialPearl();
		}else if(freezeGold){
			type = 11;
			SetMaterialGold();
		}else{
			type = 0;
			SetMaterialNormal();
		}
		shatterIceCube.GetComponent<Animator>().SetTrigger("explode");
	}
	
    
    public void EngagePiece(){
		// Shows the slot as a normal piece at full scale, plays engage and restores its position
		// 1.5 s later.
		rend.enabled = true;
		SetMaterialNormal();
        transform.localScale = new Vector3(1, 1, 1);
        myAnimator.enabled = true;
        myAnimator.SetTrigger("engage");
        type = 0;
        Invoke("ResetState", 1.5f);

    }

	public void SetEmpty(){
		// A slot thawed by a blast ignores emptying.
		if (bombprotected) {
			return;
		}

		if (combo == null)
			combo = FindObjectOfType<Combo> ();

        if (powerup == null)
            powerup = FindObjectOfType<PowerUps>();

        // With a powerupID 4 companion and charges left, one charge is spent and a pooled shark
        // effect is launched; the slot still becomes blocked below.
        if (PlayerStatsTrenga.instance.GetBuddie() != null)
        {
            if (PlayerStatsTrenga.instance.GetBuddie().powerupID == 4 && powerup.buddiePowerupsCount > 0)
            {
                powerup.buddiePowerupsCount--;
                combo.SharkFx();
                if (poolManager == null)
                    poolManager = FindObjectOfType<ObjectPoolManager>();

                Transform t = poolManager.Instantiate(PrefabsEnum.SharkFX, typeof(Transform)) as Transform;
                // The effect is placed at this slot and turned as it is, then detached so it moves
                // freely in the world.
                t.SetParent(transform);
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
                t.SetParent(null);

               // Impulse of 5 away from the slot's forward, jittered by up to 0.1 on x and 1 on y.
               t.gameObject.AddComponent<Rigidbody>().AddForce(new Vector3(transform.forward.x + Random.Range(-0.1f, 0.1f), transform.forward.y + Random.Range(-1f, 1f), transform.forward.z) * -5f, ForceMode.Impulse);
            }
        }
        
        type = 1;
        rend.enabled = false;
	}
	

	//BOSS ATTACK
	public void SetBossAttack(){
		// Blocks the slot but leaves its renderer on for the explodeboss animation, then restores
		// its transform after 1.5 s.
		type = 1;

		myAnimator.enabled = true;
		myAnimator.SetTrigger("explodeboss");

		Invoke("ResetState",1.5f);
	}

	public void ResetMesh(){
		meshref.mesh = normalmesh;
	}

    void ResetState()
    {
        // Turns the animator off and snaps scale and position back after an animation.
        myAnimator.enabled = false;
        transform.localScale = new Vector3(1, 1, 1);
        transform.localPosition = new Vector3(initialLocalPos.x, initialLocalPos.y, 0);
    }

	//BOMB BLOCK | TYPE 4
	public IEnumerator BlockBombExplode(){

		// Only a bomb explodes; for any other type the coroutine ends at once.
		if (type == 4) {

			if(shatterBombCube != null)
				shatterBombCube.SetActive(true);

			

			// With no animator the shatter shows but the type and neighbours don't change.
			if (myAnimator == null)
				yield break;

            myAnimator.Play("ResetIn");
            myAnimator.SetFloat("speedpulse", 1f);
            shatterBombAnim.SetTrigger("explode");
            if (particleBomb != null)
            {
                particleBomb.SetActive(false);
            }
            myAnimator.enabled = false;

            AudioSFX.instance.PlayBomb();
            
            // A powerupID 4 companion with charges absorbs the blast: SetEmpty spends one charge
            // and the coroutine ends before any neighbour is touched.
            if (PlayerStatsTrenga.instance.GetBuddie() != null)
            {
                if (PlayerStatsTrenga.instance.GetBuddie().powerupID == 4)
                {
                    if (powerup == null)
                        powerup = FindObjectOfType<PowerUps>();
                    if (powerup.buddiePowerupsCount > 0)
                    {
                        SetEmpty();
                        yield break;
                    } 
                }
            }

            SetMaterialNormal();
			// Blocked before the wait, so a chained explosion that reaches back here finds type 1
			// and only empties this slot instead of exploding it again.
			type = 1;
			
			// Neighbours are hit 0.35 s after the blast, so a chain spreads one step per 0.35 s.
			yield return new WaitForSeconds (0.35f);

			// Below and above, the blast hits the cell and its left and right: bombs chain,
			// freezes thaw protected, anything else is emptied.
			if(GetDownBlock() != null){
				if(GetDownBlockSlot().type == 4){
					StartCoroutine(GetDownBlockSlot().BlockBombExplode());
				}else if(GetDownBlockSlot().type == 3){
					GetDownBlockSlot().SetFreezeBomb();
				}else{
					GetDownBlockSlot().SetEmpty();
				}
				if(GetDownBlockSlot().GetLeftBlock() != null){
					if(GetDownBlockSlot().GetLeftBlockSlot().type == 4){
						StartCoroutine(GetDownBlockSlot().GetLeftBlockSlot().BlockBombExplode());
					}else if(GetDownBlockSlot().GetLeftBlockSlot().type == 3){
						GetDownBlockSlot().GetLeftBlockSlot().SetFreezeBomb();
					}else{
						GetDownBlockSlot().GetLeftBlockSlot().SetEmpty();
					}
				}
				if(GetDownBlockSlot().GetRightBlock() != null){
					if(GetDownBlockSlot().GetRightBlockSlot().type == 4){
						StartCoroutine(GetDownBlockSlot().GetRightBlockSlot().BlockBombExplode());
					}else if(GetDownBlockSlot().GetRightBlockSlot().type == 3){
						GetDownBlockSlot().GetRightBlockSlot().SetFreezeBomb();
					}else{
						GetDownBlockSlot().GetRightBlockSlot().SetEmpty();
					}
				}
			}
			
			if(GetUpBlock() != null){
				if(GetUpBlockSlot().type == 4){
					StartCoroutine(GetUpBlockSlot().BlockBombExplode());
				}else if(GetUpBlockSlot().type == 3){
					GetUpBlockSlot().SetFreezeBomb();
				}else{
					GetUpBlockSlot().SetEmpty();
				}
				if(GetUpBlockSlot().GetLeftBlock() != null){
					if(GetUpBlockSlot().GetLeftBlockSlot().type == 4){
						StartCoroutine(GetUpBlockSlot().GetLeftBlockSlot().BlockBombExplode());
					}else if(GetUpBlockSlot().GetLeftBlockSlot().type == 3){
						GetUpBlockSlot().GetLeftBlockSlot().SetFreezeBomb();
					}else{
						GetUpBlockSlot().GetLeftBlockSlot().SetEmpty();
					}
				}
				if(GetUpBlockSlot().GetRightBlock() != null){
					if(GetUpBlockSlot().GetRightBlockSlot().type == 4){
						StartCoroutine(GetUpBlockSlot().GetRightBlockSlot().BlockBombExplode());
					}else if(GetUpBlockSlot().GetRightBlockSlot().type == 3){
						GetUpBlockSlot().GetRightBlockSlot().SetFreezeBomb();
					}else{
						GetUpBlockSlot().GetRightBlockSlot().SetEmpty();
					}
				}
			}

			// Sideways, the upper and lower cells of the neighbour are hit too, but only bombs and
			// freezes react there; corners are reached twice, e.g. down-left and left-down, and a
			// corner thawed on the first visit is no longer type 3 on the second.
			if(GetLeftBlock() != null){
				if(GetLeftBlockSlot().type == 4){
					StartCoroutine(GetLeftBlockSlot().BlockBombExplode());
				}else if(GetLeftBlockSlot().type == 3){
					GetLeftBlockSlot().SetFreezeBomb();
				}else{
					GetLeftBlockSlot().SetEmpty();
				}
				if(GetLeftBlockSlot().GetUpBlock() != null){
					if(GetLeftBlockSlot().GetUpBlockSlot().type == 4){
						StartCoroutine(GetLeftBlockSlot().GetUpBlockSlot().BlockBombExplode());
					}else if(GetLeftBlockSlot().GetUpBlockSlot().type == 3){
						GetLeftBlockSlot().GetUpBlockSlot().SetFreezeBomb();
					}
				}
				if(GetLeftBlockSlot().GetDownBlock() != null){
					if(GetLeftBlockSlot().GetDownBlockSlot().type == 4){
						StartCoroutine(GetLeftBlockSlot().GetDownBlockSlot().BlockBombExplode());
					}else if(GetLeftBlockSlot().GetDownBlockSlot().type == 3){
						GetLeftBlockSlot().GetDownBlockSlot().SetFreezeBomb();
					}
				}
			}
			
			if(GetRightBlock() != null){
				if(GetRightBlockSlot().type == 4){
					StartCoroutine(GetRightBlockSlot().BlockBombExplode());
				}else if(GetRightBlockSlot().type == 3){
					GetRightBlockSlot().SetFreezeBomb();
				}else{
					GetRightBlockSlot().SetEmpty();
				}
				if(GetRightBlockSlot().GetUpBlock() != null){
					if(GetRightBlockSlot().GetUpBlockSlot().type == 4){
						StartCoroutine(GetRightBlockSlot().GetUpBlockSlot().BlockBombExplode());
					}else if(GetRightBlockSlot().GetUpBlockSlot().type == 3){
						GetRightBlockSlot().GetUpBlockSlot().SetFreezeBomb();
					}
				}
				if(GetRightBlockSlot().GetDownBlock() != null){
					if(GetRightBlockSlot().GetDownBlockSlot().type == 4){
						StartCoroutine(GetRightBlockSlot().GetDownBlockSlot().BlockBombExplode());
					}else if(GetRightBlockSlot().GetDownBlockSlot().type == 3){
						GetRightBlockSlot().GetDownBlockSlot().SetFreezeBomb();
					}
				}
			}
		}
	}

	public void DestroyPiece(){
		Destroy(gameObject);
	}

	public void DisablePiece(){
        // Deactivates the whole slot object, not only its piece.
        gameObject.SetActive(false);
	}
}
