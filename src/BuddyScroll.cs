/*
 * Sums the buddylife of the three strongest child Buddies, or of all of them if there are fewer.
 * GetMaxHp returns 0 until SetMaxLifeBuddies has run.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuddyScroll : MonoBehaviour {

    List<int> allbuddylist;
    int maxhp;
    

    private void Start() {
        
    }

    public void SetMaxLifeBuddies() {
        allbuddylist = new List<int>();
        allbuddylist.Clear();
        var _buddies = GetComponentsInChildren<Buddies>();
        for (int i = 0; i < _buddies.Length; i++) {
            allbuddylist.Add(_buddies[i].buddylife);
        }
        MaxHP();
    }

    void MaxHP() {

        // Sorts in descending order. For example, lives 40, 90, 10 and 70 give 90+70+40=200, and
        // no children give 0.
        allbuddylist.Sort((a, b) => b.CompareTo(a));

        maxhp = 0;
        int _maxbuddies;
        if(allbuddylist.Count >= 3) {
            _maxbuddies = 3;
        } else {
            _maxbuddies = allbuddylist.Count;
        }
        for (int m = 0; m < _maxbuddies; m++) {
            maxhp = maxhp + allbuddylist[m];
        }
    }

    public int GetMaxHp() {
        return maxhp;
    }



}
