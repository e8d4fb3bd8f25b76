/*
 * Builds the scroll list of owned creatures on Awake. For each owned id in a 5×5 grid, it
 * instantiates the prefab under instantiateposition, sets its id and scroll flag, and keeps it in
 * a list. It then activates every entry and refreshes SimpleScrollCulling. SetActiveBuddies
 * reveals the same list in a staggered way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuddiesManager : MonoBehaviour {

    [Header ("References")]
    public Transform instantiateposition;
    public GameObject buddyprefab;
    public ScrollCulling scrollcul;
    public SimpleScrollCulling simplescrollcul;

    List<GameObject> buddielist;

    private void Awake() {
        buddielist = new List<GameObject>();

        InstantiateBuddies();
    }

    //Monta a Scroll de Trengas
    void InstantiateBuddies() {

        for (int i = 1; i <= 5; i++) {
            for (int u = 1; u <= 5; u++) {
                if (SaveLoadTrenga.GetMyBuddies(i, u)) {
                    // Setting the fields right after Instantiate works because Start, which calls
                    // StartBuddie, only runs later, before the next frame update.
                    GameObject tnPrefab = (GameObject)Instantiate(buddyprefab, instantiateposition.position, instantiateposition.rotation);
                    // Passing false keeps the prefab's local layout values instead of its world
                    // position.
                    tnPrefab.transform.SetParent(instantiateposition, false);

                    var buddie = tnPrefab.GetComponent<Buddies>();

                    buddie.buddieID = "char_" + i +"_" + u;
                    buddie.buddyscroll = true;

                    buddielist.Add(tnPrefab);
                }
            }
        }

        SetActiveBuddie();
    }
                
    void SetActiveBuddie() {
        for (int b = 0; b < buddielist.Count; b++) {
            buddielist[b].SetActive(true);
        }

        if(simplescrollcul != null) {
            simplescrollcul.UpdateChildren();
            simplescrollcul.activeScroll = true;
        }
    }

    /// <summary>
    /// Waits 2 s, then reveals indices 0–4 at 0.2 s intervals. The rest use WaitForSeconds(0),
    /// which still yields, so they appear about one per frame.
    /// </summary>
    public IEnumerator SetActiveBuddies() {
        yield return new WaitForSeconds(2);

        float _delay = 0.2f;
        for (int b = 0; b < buddielist.Count; b++) {
            if(b > 4) {
                _delay = 0;
            }
            yield return new WaitForSeconds(_delay);
            buddielist[b].SetActive(true);
        }

        if (simplescrollcul != null) {
            simplescrollcul.UpdateChildren();
            simplescrollcul.activeScroll = true;
        }
    }

    /// <summary>
    /// Returns the live list, so changes made by callers affect this manager.
    /// </summary>
    public List<GameObject> GetBuddyList() {
        return buddielist;
    }
}
