/*
 * Runs the two spendable power-ups, heal and piece reshuffle, and shows the companion's portrait,
 * effect and charge count. Each power-up first checks that the game is in choicepiece or wait and
 * that no power-up is already running. It then either opens the store when its saved count is
 * zero, or uses one and locks further use through inPowerup until ResetButtons runs three seconds
 * later and returns the game to choicepiece. The first use of each power-up plays a tutorial step
 * two seconds in, records it, and arms _releaseTutorial so ReleaseTutorial hands control back
 * once. buddiePowerupsCount is read from a level-keyed table and spent by Slot when slots are
 * emptied.
 */
using UnityEngine;
using UnityEngine.UI;
	
public class PowerUps : MonoBehaviour {

	public GameManager gameManager;
	[Header("Buddy UI References")]
	public GradientImage imagebuddy;
	public GameObject powerupBuddyContainer;
	public GameObject lootContainer;
	[Header("PowerupFX")]
	public GameObject powerupfx;
	public GradientImage imagebuddyfx;
	public Animator animbuddy;
	[Header("PowerupBoosts")]
	public PieceManager piecemanager;
	public UI_manager uimanager;
	public GameObject powerUpButtonsGroup;
	/// <summary>
	/// Charges the companion has this level; set by SetBuddyPowerUpCount and decremented by
	/// Slot.SetEmpty when the companion's powerupID is 4.
	/// </summary>
	public int buddiePowerupsCount;


	public Animator spawnpointanim;
	public Text healLabel;
	public Text switchLabel;

	/// <summary>
	/// Counts PowerupFX calls made while a companion was present; EndBuddyPowerupCount reports the
	/// total.
	/// </summary>
	int buddycount;
	/// <summary>
	/// True from the start of a power-up until ResetButtons, so taps during its animation are
	/// ignored.
	/// </summary>
	bool inPowerup = false;
	private bool isInPowerUpTutorial = false;
	/// <summary>
	/// Armed by a tutorial step and consumed by the next ReleaseTutorial call.
	/// </summary>
	private bool _releaseTutorial = false;
	
	void Start(){
		UpdatePowerUpHud();

		// Players whose highest world1 level is 5 or lower don't get the power-up buttons.
		if(SaveLoadTrenga.GetMaxLevel(WorldLevels.world1) <= 5){
			powerUpButtonsGroup.SetActive(false);
		}

	}

	public void SetBuddyPowerUpCount(){
		string reference = "LEVEL_";
		string id = PlayerStatsTrenga.instance.GetBuddie().buddieID;
		// Reads the companion's row by buddieID and the column named LEVEL_ plus its saved level,
		// e.g. LEVEL_3 at level 3; int.Parse throws if that cell isn't an integer.
		buddiePowerupsCount =int.Parse( Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(id).GetStringData(reference + SaveLoadTrenga.GetBuddyLevel(id).ToString()) );
	}

	public void PowerupUI(){

		// The saved world name is parsed into WorldLevels; Enum.Parse throws if it matches no
		// member.
		WorldLevels _mond = ( WorldLevels )System.Enum.Parse( typeof( WorldLevels ), SaveLoadTrenga.GetActualWorldLevelW() );

		// The loot container stays hidden on world1 levels below 3.
		if(SaveLoadTrenga.GetActualWorldLevel() < 3 && _mond == WorldLevels.world1){
			lootContainer.SetActive(false);
		}

		if (PlayerStatsTrenga.instance.GetBuddie () != null) {
			powerupBuddyContainer.SetActive (true);
			imagebuddy.sprite = PlayerStatsTrenga.instance.GetBuddie().loadedimage;
			imagebuddy.material = PlayerStatsTrenga.instance.GetBuddie().loadedmaterial;
			imagebuddy.mask = PlayerStatsTrenga.instance.GetBuddie().mask;
			imagebuddy.m_Clamp = PlayerStatsTrenga.instance.GetBuddie().clamp;
			imagebuddy.grayScale = true;
			imagebuddy.m_grayIntensity = PlayerStatsTrenga.instance.GetBuddie().grayIntensity;
			imagebuddy.m_maskRange = PlayerStatsTrenga.instance.GetBuddie().maskRange;
			imagebuddy.color = PlayerStatsTrenga.instance.GetBuddie().colorbuddy;
			imagebuddy.color2 = PlayerStatsTrenga.instance.GetBuddie().colorbuddy2;
			animbuddy.SetBool ("buddie", true);
		} else {
			imagebuddy.gameObject.SetActive (false);
			animbuddy.SetBool ("buddie", false);
		}
	}

	public void PowerupFX(){

		if (PlayerStatsTrenga.instance.GetBuddie () != null) {
			// Each effect shown with a companion adds to the total sent by EndBuddyPowerupCount.
			BuddyPowerupCount();
			powerupfx.SetActive (true);
			imagebuddyfx.sprite = PlayerStatsTrenga.instance.GetBuddie().loadedimage;
			imagebuddyfx.material = PlayerStatsTrenga.instance.GetBuddie().loadedmaterial;
			imagebuddyfx.mask = PlayerStatsTrenga.instance.GetBuddie().mask;
			imagebuddyfx.m_Clamp = PlayerStatsTrenga.instance.GetBuddie().clamp;
			imagebuddyfx.grayScale = true;
			imagebuddyfx.m_grayIntensity = PlayerStatsTrenga.instance.GetBuddie().grayIntensity;
			imagebuddyfx.m_maskRange = PlayerStatsTrenga.instance.GetBuddie().maskRange;
			imagebuddyfx.color = PlayerStatsTrenga.instance.GetBuddie().colorbuddy;
			imagebuddyfx.color2 = PlayerStatsTrenga.instance.GetBuddie().colorbuddy2;
			AudioSFX.instance.Powerup();
			AudioSFX.instance.BuddieEvolve(PlayerStatsTrenga.instance.GetBuddie().powerupID,SaveLoadTrenga.GetBuddyLevel(PlayerStatsTrenga.instance.GetBuddie().buddieID));
		}
	}

	public void BuddyPowerupCount(){
		buddycount++;
	}

	public void EndBuddyPowerupCount(){
		if (PlayerStatsTrenga.instance.GetBuddie () != null) {
			GADataSend.instance.SetGAData("buddyPowerUP",PlayerStatsTrenga.instance.GetBuddie().buddieID,buddycount);
		}
	}

	public void ChangePieces(){

		// Ignored while a power-up is running or when the game is in any state other than
		// choicepiece or wait.
		if (inPowerup || (gameManager.gamecontrol != GameController.choicepiece && gameManager.gamecontrol != GameController.wait)) {
			return;
		}
		// Wait is set before the count check, so with no switches left the game stays in wait
		// while the store shows.
		gameManager.gamecontrol = GameController.wait;
		if (SaveLoadTrenga.GetPowerUpSwitch () <= 0) {
			gameManager.ShowStore();
			return;
		}
		AudioSFX.instance.PowerupSwitch();
		// Tutorial step 40 marks the first reshuffle; its follow-up trigger fires after 2 s.
		if(!SaveLoadTrenga.GetTutorialTriggered(40)){
			isInPowerUpTutorial = true;
			uimanager.firstExp.SetTrigger("close");
			Invoke("FirstTimeExperienceShitch",2f);
		}
		// Called with -1 before UpdatePowerUpHud, so the labels show the saved count after this
		// call.
		SaveLoadTrenga.SetPowerUpSwitch (-1);
		UpdatePowerUpHud ();
		if (piecemanager == null) {
			piecemanager = FindObjectOfType<PieceManager>();
		}
		spawnpointanim.SetTrigger ("boosted");
		// On first use the tutorial flag is still unset here, because FirstTimeExperienceShitch
		// sets it only 2 s later, so the FTUE sort is chosen; the sort runs 2.5 s in, after the
		// boosted animation starts.
		if(!SaveLoadTrenga.GetTutorialTriggered(40))
			Invoke ("SortPiecesFTUE", 2.5f);
		else
			Invoke ("SortPieces", 2.5f);

		// The 3 s lock outlasts the 2.5 s sort before ResetButtons restores choicepiece.
		BlockButtons ();
		Invoke ("ResetButtons", 3f);
	}

	void SortPiecesFTUE(){
		piecemanager.SortAllPiecesPowerUpFTUE();
	}

	void SortPieces(){
		piecemanager.SortAllPiecesPowerUp();
	}

	public void HealUp(){
		if (inPowerup || (gameManager.gamecontrol != GameController.choicepiece && gameManager.gamecontrol != GameController.wait)) {
			return;
		}
		if (SaveLoadTrenga.GetPowerUpHeal () <= 0) {
			gameManager.ShowStore();
			return;
		}
		AudioSFX.instance.PowerupHeal();
		SaveLoadTrenga.SetPowerUpHeal (-1);
		UpdatePowerUpHud ();
		BlockButtons ();
		Invoke ("ResetButtons", 3f);
		if (uimanager == null) {
			uimanager = FindObjectOfType<UI_manager>();
		}
		// Tutorial step 4 marks the first heal.
		if(!SaveLoadTrenga.GetTutorialTriggered(4)){
			uimanager.firstExp.SetTrigger("close");
			Invoke("FirstTimeExperienceHeal",2f);
		}
		// Heals exactly the missing amount, e.g. maxlife 5 and lifepoints 2 pass 3.
		uimanager.HealPowerUp (uimanager.maxlife-uimanager.lifepoints);
	}

	void FirstTimeExperienceHeal(){
		uimanager.firstExp.SetTrigger("corsecond");
		SaveLoadTrenga.SetTutoriaTriggered (4);
		_releaseTutorial = true;
	}

	void FirstTimeExperienceShitch(){
		uimanager.firstExp.SetTrigger("redsecond");
		SaveLoadTrenga.SetTutoriaTriggered (40);
		_releaseTutorial = true;
	}

	public void ReleaseTutorial(){
		// Only the first call after a tutorial step returns control to choicepiece; later calls do
		// nothing until another step arms the flag.
		if(!_releaseTutorial)
			return;
		_releaseTutorial = false;
		gameManager.gamecontrol = GameController.choicepiece;
	}

	public void UpdatePowerUpHud(){
		healLabel.text = SaveLoadTrenga.GetPowerUpHeal ().ToString();
		switchLabel.text = SaveLoadTrenga.GetPowerUpSwitch ().ToString();
	}
		
	void BlockButtons(){
		inPowerup = true;
	}

	void ResetButtons(){
		// Runs 3 s after a power-up and replaces whatever state was set meanwhile with
		// choicepiece.
		inPowerup = false;
		if (piecemanager == null) {
			piecemanager = FindObjectOfType<PieceManager>();
		}
		gameManager.gamecontrol = GameController.choicepiece;
		piecemanager.ResetPiecePowerUp ();
	}

}
