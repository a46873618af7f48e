/*
 * Opens the info scene after a 0.5 s transition. The shared menu lock lets only the first click
 * act.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Info : MonoBehaviour {
    public GameObject EMTransition;

    public virtual IEnumerator OnClick() {
        if (!Menu1.fermapulsanti) {
            Menu1.fermapulsanti = true;
            EMTransition.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("Tennis Info");
        }
    }
    public virtual void Main() {}
}
