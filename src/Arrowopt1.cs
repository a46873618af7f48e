/*
 * Handles a click that leaves an options or info screen. It may first play a half-second
 * transition, then checks that the browsed racquet is owned, saves the player's profile to
 * PlayerPrefs and loads the main menu. Ownership of racquets 2 to 9 is read from purchase keys,
 * and an unowned choice falls back to racquet 1. Because it runs as a coroutine, the save and the
 * scene load happen only after any wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrowopt1 : MonoBehaviour
{
	public GameObject EMTransition;
	
	public virtual IEnumerator OnClick (  ) 
	{
		Continue.wait = 2;
		// The transition object is shown and waited on only in these two scenes; from any other
		// scene the method saves and loads at once.
		if(Application.loadedLevelName=="Tennis Menu Options")
		{
			EMTransition.gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
		}
		if(Application.loadedLevelName=="Tennis Info")
		{
			EMTransition.gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
		}
		// Keeps the racquet as chosen before the checks below, so a fallback to racquet 1 can be
		// detected afterwards.
		int browsed=Racquet.racquet;
		if(Racquet.racquet==1)
		{
			PlayerPrefs.SetInt("Racquet",Racquet.racquet);
		}
		// Racquet N from 2 to 9 needs the key buyracket(N-1). For example, racquet 3 without
		// buyracket2 is reset to 1, and 1 is saved. Values outside 1 to 9 are never written to the
		// Racquet key.
		if(Racquet.racquet==2)
		{
			if(PlayerPrefs.HasKey("buyracket1")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==3)
		{
			if(PlayerPrefs.HasKey("buyracket2")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==4)
		{
			if(PlayerPrefs.HasKey("buyracket3")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==5)
		{
			if(PlayerPrefs.HasKey("buyracket4")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==6)
		{
			if(PlayerPrefs.HasKey("buyracket5")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==7)
		{
			if(PlayerPrefs.HasKey("buyracket6")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==8)
		{
			if(PlayerPrefs.HasKey("buyracket7")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		if(Racquet.racquet==9)
		{
			if(PlayerPrefs.HasKey("buyracket8")) 
			{
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
			else
			{
				Racquet.racquet=1;
				PlayerPrefs.SetInt("Racquet",Racquet.racquet);
			}
		}
		// This is true only after a fallback. For example, if browsed 3 became 1, Racpow and
		// Racacc are reset to 10 before they are saved below.
		if(Racquet.racquet!=browsed) {Abilitypoint.Racpow=10; Abilitypoint.Racacc=10;}
		PlayerPrefs.SetInt ("Player", Player.player);
		PlayerPrefs.SetInt ("Outfit", Outfit.outfit);
		PlayerPrefs.SetInt ("AP", Abilitypoint.AP);
		PlayerPrefs.SetInt ("APmax", Abilitypoint.APmax);
		PlayerPrefs.SetFloat ("Accuracy", Abilitypoint.Accuracy);
		PlayerPrefs.SetFloat ("Strength", Abilitypoint.Strength);
		PlayerPrefs.SetFloat ("Speed", Abilitypoint.Speed);
		PlayerPrefs.SetFloat ("Racpow", Abilitypoint.Racpow);
		PlayerPrefs.SetFloat ("Racacc", Abilitypoint.Racacc);
		Application.LoadLevel ("Tennis Menu");
	}
}
