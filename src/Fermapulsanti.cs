/*
 * Start clears the static flag, which all instances share, and Update polls Escape every frame to
 * quit.
 */
using UnityEngine;

[System.Serializable]
public class Fermapulsanti : MonoBehaviour {
    public static bool fermapulsanti;

    public void Start() {
        fermapulsanti = false;
    }

    public void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
    }
}
