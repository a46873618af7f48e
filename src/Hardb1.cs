/*
 * Shows the transition, then after 0.5 s makes Hardb.hardb the only true surface flag and sets
 * Connect.serverstart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hardb1 : MonoBehaviour {
    public GameObject EMTransition;

    public virtual IEnumerator OnClick() {
        EMTransition.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Clay.clay = false;
        Grass.grass = false;
        Hardb.hardb = true;
        Hardg.hardg = false;
        Connect.serverstart = true;
    }
    public virtual void Main() {}
}
