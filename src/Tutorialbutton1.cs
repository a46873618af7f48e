/*
 * Leaves the tutorial on a left-button release over this GUITexture. A repeat visit, with the
 * Tutorial key present, returns to Tennis Menu; the first visit records the key and goes to the
 * one-player or exhibition menu by Exhibition.exhibition.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialbutton1 : MonoBehaviour {

public GameObject EMTransition;
private GUITexture gui;


void Start () {
gui = (GUITexture)GetComponent(typeof(GUITexture));
}

void Update () {
if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) StartCoroutine(Exit());
}

IEnumerator Exit () {
 if(PlayerPrefs.HasKey("Tutorial")){
  EMTransition.gameObject.SetActive(true);
 yield return new WaitForSeconds(0.3f);
 Application.LoadLevel("Tennis Menu");
 }
 else{
 
  // Set before choosing a menu, so later exits take the Tennis Menu branch.
  PlayerPrefs.SetInt("Tutorial",1);
  if(!Exhibition.exhibition){
             EMTransition.gameObject.SetActive(true);
             yield return new WaitForSeconds(0.3f);
             Application.LoadLevel("Tennis Menu 1 Player");
             
             }
             else{
             EMTransition.gameObject.SetActive(true);
  float maxVolume = 0.0f;
        // Eases the volume toward zero by 1.5 times deltaTime per frame until it is 0.1 or less;
        // at 60 fps each frame removes 2.5% of the current volume.
        while(GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f){
           GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, maxVolume,1.5f * Time.deltaTime);
           yield return null;
        }
// Destroy the now quieted clip-player
Destroy(GameObject.FindGameObjectWithTag("audio"));
Application.LoadLevel("Tennis Menu Exhibition");

             }
 
 
 }
}
}
