/*
 * Handles a court-button click. It makes Hardb.hardb the only true surface flag and sets the
 * shared lock so later clicks do nothing. Then it takes one of three routes. In multiplayer it
 * waits 5 s and opens the connection scene. Outside exhibition it fades the tagged music and loads
 * the tour scene. In exhibition it preloads the single-player scene and lets it activate after the
 * fade.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hardb : MonoBehaviour {
    [System.NonSerialized]

    public static bool hardb;
    public AsyncOperation op;
    public GameObject EMTransition;

    public virtual IEnumerator OnClick() {
        bool a = true;
        if (!Fermapulsanti.fermapulsanti) {
            Fermapulsanti.fermapulsanti = true;
            Clay.clay = false;
            Grass.grass = false;
            Hardb.hardb = true;
            Hardg.hardg = false;
            if (Menu2.multi == a) {
                yield return new WaitForSeconds(5);
                Application.LoadLevel("Tennis Connection");
            } else if (!Exhibition.exhibition) {
                EMTransition.gameObject.SetActive(true);
                // Each frame moves the volume 1.5·deltaTime of the way to zero, about 2.5% at 60
                // fps, so 1.0 drops below 0.1 after about 91 frames, roughly 1.5 s.
                while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
                    GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, (1.5f * Time.deltaTime));
                    yield return null;
                }
                Application.LoadLevel("Tennis Tour");
            } else {
                EMTransition.gameObject.SetActive(true);
                op = Application.LoadLevelAsync("Tennis Single Serve1p");
                // Holding activation keeps the current scene visible until the fade loop ends.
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
