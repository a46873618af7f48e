/*
 * Shows the transition, waits half a second, then selects clay over the other surfaces and sets
 * Connect.serverstart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Clay1 : MonoBehaviour
{
    public GameObject EMTransition;
    public virtual IEnumerator OnClick() {
        this.EMTransition.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5F);
        Clay.clay = true;
        Grass.grass = false;
        Hardb.hardb = false;
        Hardg.hardg = false;
        Connect.serverstart = true;
    }

    public virtual void Main() {
    }
}
