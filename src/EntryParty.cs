/*
 * Opens the party through chained Invoke calls: 5 s after FadeOff, 2 s later and 2 s after that,
 * about 9 s in all. The calls use method names, so renaming a step breaks the chain silently.
 */
using UnityEngine;

public class EntryParty : MonoBehaviour {

    public Animator partyanim;
    public CanvasGroup partyobj;
    public Fade fade;
    public Party party;

    public void FadeOff() {
        Invoke("FadeIn", 5);
    }

    void FadeIn() {
        partyobj.alpha = 1;
        fade.FadeIn();
        Invoke("OpenParty", 2);
    }

    void OpenParty() {
        partyanim.SetTrigger("open");
        Invoke("DelayOpenBuddie", 2);
    }

    void DelayOpenBuddie() {
        party.DelayOpen();
    }

}
