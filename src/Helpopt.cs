/*
 * Starts training from the menu. One click, guarded by the shared lock and the click field,
 * destroys the tagged menu buttons and shows the transition. It then loads the training scene in
 * the background and fades the tagged music before switching.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Helpopt : MonoBehaviour {

    public AsyncOperation op;
    public bool click;
    public GameObject EMTransition;

    public virtual IEnumerator OnClick() {
        if (!Menu1.fermapulsanti) {
            Menu1.fermapulsanti = true;
            if (!click) {
                click = true;
                Destroy(GameObject.FindGameObjectWithTag("buttontour"));
                Destroy(GameObject.FindGameObjectWithTag("buttonexhibition"));
                Destroy(GameObject.FindGameObjectWithTag("buttonoptions"));
                Destroy(GameObject.FindGameObjectWithTag("buttonfb"));
                Destroy(GameObject.FindGameObjectWithTag("buttontw"));
                Destroy(GameObject.FindGameObjectWithTag("buttoninfo"));
                EMTransition.gameObject.SetActive(true);
                op = Application.LoadLevelAsync("Tennis Training");
                // Activation stays held so the fade can finish first.
                op.allowSceneActivation = false;
                while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
                    GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, (1.5f * Time.deltaTime));
                    yield return null;
                }
                // The music object is destroyed only once its volume is under 0.1, just before the
                // preloaded scene may activate.
                Destroy(GameObject.FindGameObjectWithTag("audio"));
                op.allowSceneActivation = true;
            }
        }
    }
    public virtual void Main() {}
}
