/*
 * Returns to the menu by itself: 11 s after start the transition shows, and 0.3 s later the menu
 * loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Infoscript : MonoBehaviour {

    public GameObject EMTransition;

    public virtual IEnumerator Start() {
        yield return new WaitForSeconds(11);
        EMTransition.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("Tennis Menu");
    }
    public virtual void Main() {}
}
