/*
 * Handles the click that leaves the options or one-player menu. It shows a fade and checks the
 * chosen racquet against purchase keys in PlayerPrefs. It then saves the player, character, outfit
 * and all ability values, fades out the audio-tagged source and loads the Tennis Menu scene.
 * OnClick is a coroutine, so the one-second wait and the volume loop run across frames.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrowopt : MonoBehaviour {
		
	//Game object to show in order to cover the background with a fade
	public GameObject EMTransition;
	
	//Function called on mouse click
		public IEnumerator OnClick (){
			// The first click sets Continue.fermapulsanti, so later clicks skip the whole body
			// while it stays true.
			if (!Continue.fermapulsanti) {
				Continue.fermapulsanti = true;
				//Show Fade
				if (Application.loadedLevelName == "Tennis Menu 1 Player") EMTransition.gameObject.SetActive(true);
				Continue.wait = 2;
				
				//Show Fade
				if (Application.loadedLevelName == "Tennis Menu Options") {
					EMTransition.gameObject.SetActive(true);
					// In the options scene the fade gets one second to appear before anything is
					// saved.
					yield return new WaitForSeconds(1);
				}
				
				
				//Check if selected player are alredy owned from shared preferences 
				
				//Check Racquet 
				
				int browsed = Racquet.racquet;
				// Racquet 1 is always saved. Racquets 2 to 9 are saved only if the buyracket key
				// numbered one lower exists; otherwise the choice falls back to racquet 1. For
				// example, a browsed racquet 4 without buyracket3 is stored as 1, and the later
				// checks no longer match.
				if (Racquet.racquet == 1) 
					PlayerPrefs.SetInt("Racquet", Racquet.racquet);
				if (Racquet.racquet == 2) 
					if (PlayerPrefs.HasKey("buyracket1"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				
				if (Racquet.racquet == 3) 
					if (PlayerPrefs.HasKey("buyracket2"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				
				if (Racquet.racquet == 4) 
					if (PlayerPrefs.HasKey("buyracket3"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				
				if (Racquet.racquet == 5) 
					if (PlayerPrefs.HasKey("buyracket4"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				
				if (Racquet.racquet == 6) 
					if (PlayerPrefs.HasKey("buyracket5"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				if (Racquet.racquet == 7) 
					if (PlayerPrefs.HasKey("buyracket6"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				if (Racquet.racquet == 8) 
					if (PlayerPrefs.HasKey("buyracket7"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				if (Racquet.racquet == 9) 
					if (PlayerPrefs.HasKey("buyracket8"))
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					else {
						Racquet.racquet = 1;
						PlayerPrefs.SetInt("Racquet", Racquet.racquet);
					}
				
				
				// A fallback means the stored racquet differs from the browsed one, so its power
				// and accuracy are set to 10.
				if (Racquet.racquet != browsed) {Abilitypoint.Racpow = 10; Abilitypoint.Racacc = 10;}
				//Save Player 1
				
				PlayerPrefs.SetInt("Player", Player.player);
				
				PlayerPrefs.SetInt("Character", Player.character);
				
				PlayerPrefs.SetInt("Outfit", Outfit.outfit);
				
				
				//Save ability point related variables into Shared Preferences 
				
				PlayerPrefs.SetInt("AP", Abilitypoint.AP);
				
				// AP, APmax, Accuracy, Strength and Speed are the keys Abilitypoint.Awake reads
				// back.
				PlayerPrefs.SetInt("APmax", Abilitypoint.APmax);
				
				PlayerPrefs.SetFloat("Accuracy", Abilitypoint.Accuracy);
				
				PlayerPrefs.SetFloat("Strength", Abilitypoint.Strength);
				
				PlayerPrefs.SetFloat("Speed", Abilitypoint.Speed);
				
				PlayerPrefs.SetFloat("Racpow", Abilitypoint.Racpow);
				
				PlayerPrefs.SetFloat("Racacc", Abilitypoint.Racacc);
				
				PlayerPrefs.SetFloat("Basestrenght", Abilitypoint.Basestrenght);
				
				PlayerPrefs.SetFloat("Baseaccuracy", Abilitypoint.Baseaccuracy);
				
				PlayerPrefs.SetFloat("Basespeed", Abilitypoint.Basespeed);
				
				
				// Each frame Lerp moves the volume 1.5 × deltaTime of the way toward 0, about 2.5%
				// at 60 fps. The volume therefore decays gradually until it drops below 0.1.
				while(GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f){
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				
				// The audio object is removed only after its fade, just before the next scene
				// loads.
				Destroy(GameObject.FindGameObjectWithTag("audio"));
				
				Application.LoadLevel("Tennis Menu");
			}
		}
}
