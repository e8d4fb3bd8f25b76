/*
 * The pieces on offer, in the order they are offered. The switch power-up reorders them: at
 * random, or on its first use in the fixed order of their names that the tutorial counts on.
 * ResetPiecePowerUp puts them back in play afterwards, shown, each at its place in the order.
 */
using UnityEngine;

public class PieceManager : MonoBehaviour {

    public GameObject[] pieces;

    public void SortAllPiecesPowerUp() {
        for (int i = pieces.Length - 1; i > 0; i--) {
            int r = Random.Range(0, i + 1);
            GameObject _piece = pieces[i];
            pieces[i] = pieces[r];
            pieces[r] = _piece;
        }
    }

    public void SortAllPiecesPowerUpFTUE() {
        System.Array.Sort(pieces, (a, b) => string.CompareOrdinal(a.name, b.name));
    }

    public void ResetPiecePowerUp() {
        for (int i = 0; i < pieces.Length; i++) {
            pieces[i].SetActive(true);
            pieces[i].transform.localPosition = new Vector3(i, 0, 0);
        }
    }
}
