/*
 * Click handler that selects the clay court. It marks clay and clears the other surface flags,
 * then loads the next scene by mode. Multiplayer waits 5 seconds and opens the connection scene.
 * Tour fades the music and then loads. Exhibition loads in the background and activates once the
 * fade ends. Fermapulsanti.fermapulsanti is set first and never cleared here, so later clicks do
 * nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Clay : MonoBehaviour
{
    [System.NonSerialized]
    public static bool clay;
    public AsyncOperation op;
    public GameObject EMTransition;
    public virtual IEnumerator OnClick() {
        bool a = true;
        if (!Fermapulsanti.fermapulsanti) {
            Fermapulsanti.fermapulsanti = true;
            Clay.clay = true;
            Grass.grass = false;
            Hardb.hardb = false;
            Hardg.hardg = false;
            if (Menu2.multi == a) {
                yield return new WaitForSeconds(5);
                Application.LoadLevel("Tennis Connection");
            }
            else if (!Exhibition.exhibition) {
                this.EMTransition.gameObject.SetActive(true);
                // Each frame the volume moves 1.5*deltaTime of the way to 0, which is 2.5% at 60
                // fps. From full volume it falls to 0.1 in about 91 frames, roughly 1.5 seconds,
                // and the loop is skipped if the volume already starts at 0.1 or below.
                while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1F) {
                    GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0,1.5F * Time.deltaTime);
                    yield return null;
                }

                Application.LoadLevel("Tennis Tour");
            }
            else {
                this.EMTransition.gameObject.SetActive(true);
                this.op = Application.LoadLevelAsync("Tennis Single Serve1p");
                // Holds the loaded scene back until the fade finishes.
                this.op.allowSceneActivation = false;
                while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1F) {
                    GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0,1.5F * Time.deltaTime);
                    yield return null;
                }

                this.op.allowSceneActivation = true;
            }
        }
    }

    public virtual void Main() {
    }

    static Clay() {
    }

    public Clay() {
    }
}
