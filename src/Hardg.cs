/*
 * Handles a court-button click. It makes Hardg.hardg the only true surface flag and sets the
 * shared lock so only the first click acts. In multiplayer it opens the connection scene after 5
 * s. Otherwise it shows the transition and fades the tagged music below 0.1. Then it either loads
 * the tour scene or, in exhibition, releases the preloaded single-player scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hardg : MonoBehaviour {
    [System.NonSerialized]

    public static bool hardg;
    public AsyncOperation op;
    public GameObject EMTransition;

    public virtual IEnumerator OnClick() {
        bool a = true;
        if (!Fermapulsanti.fermapulsanti) {
            Fermapulsanti.fermapulsanti = true;
            Clay.clay = false;
            Grass.grass = false;
            Hardb.hardb = false;
            Hardg.hardg = true;
            if (Menu2.multi == a) {
                yield return new WaitForSeconds(5);
                Application.LoadLevel("Tennis Connection");
            } else if (!Exhibition.exhibition) {
                EMTransition.gameObject.SetActive(true);
                // At 60 fps the lerp removes about 2.5% of the volume per frame, so full volume
                // fades in about 1.5 s.
                while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
                    GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, (1.5f * Time.deltaTime));
                    yield return null;
                }
                Application.LoadLevel("Tennis Tour");
            } else {
                EMTransition.gameObject.SetActive(true);
                op = Application.LoadLevelAsync("Tennis Single Serve1p");
                // The scene loads in the background while activation waits for the fade.
                op.allowSceneActivation = false;
                while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
                    GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, (1.5f * Time.deltaTime));
                    yield return null;
                }
                op.allowSceneActivation = true;
            }
        }
    }
    public virtual void Main() {}
}
