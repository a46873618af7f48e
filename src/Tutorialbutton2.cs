/*
 * Loads the Tennis Help 1 scene when the left mouse button is released over this object's
 * GUITexture, after enabling EMTransition and waiting 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialbutton2 : MonoBehaviour {

public GameObject EMTransition;
private GUITexture gui;


void Start () {
gui = (GUITexture)GetComponent(typeof(GUITexture));
}

void Update () {
if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) StartCoroutine(Exit());
}

IEnumerator Exit () {
 EMTransition.gameObject.SetActive(true);
yield return new WaitForSeconds(0.3f);
Application.LoadLevel("Tennis Help 1");	
}
}
