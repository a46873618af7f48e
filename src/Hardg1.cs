/*
 * Shows the transition, then after 0.5 s makes Hardg.hardg the only true surface flag and sets
 * Connect.serverstart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hardg1 : MonoBehaviour {
    public GameObject EMTransition;

    public virtual IEnumerator OnClick() {
        EMTransition.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Clay.clay = false;
        Grass.grass = false;
        Hardb.hardb = false;
        Hardg.hardg = true;
        Connect.serverstart = true;
    }
    public virtual void Main() {}
}
