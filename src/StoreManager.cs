/*
 * The store's popups: Error shows the one for a purchase that failed, BoughtPopup the one for a
 * purchase that was granted.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour {

    public GameObject errorpopup;
    public GameObject boughtpopup;

    public void Error() {
        errorpopup.SetActive(true);
    }

    public void BoughtPopup() {
        boughtpopup.SetActive(true);
    }
}
