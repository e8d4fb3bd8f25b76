/*
 * The tanks screen's creature tutorial: DisableBuddyTutorial hides it once the player opens an
 * evolution, and TutorialBuddiePart3 shows its third part when that evolution ends and records
 * the step as done.
 */
using UnityEngine;

public class TanksManager : MonoBehaviour {

    public GameObject buddyTutorial;
    public GameObject buddyTutorialPart3;

    public void DisableBuddyTutorial() {
        buddyTutorial.SetActive(false);
    }

    public void TutorialBuddiePart3() {
        buddyTutorialPart3.SetActive(true);
        SaveLoadTrenga.SetTutoriaTriggered((int)TutorialStep.BuddieEvolution);
    }
}
