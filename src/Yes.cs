//this code is attached to a text button in the main menu and serves the function of resetting data to how it was at the start of the game.

using UnityEngine;

[System.Serializable]
public class Yes : MonoBehaviour {

public GameObject check;
	
	/// <summary>
	/// NGUI calls this when the button is clicked.
	/// </summary>
	public virtual void OnClick () {
		PlayerPrefs.DeleteKey("Name");
		// Tour, Round and Rank are written with starting values (1, 1 and 100) instead of being
		// deleted, so later reads find these values.
		PlayerPrefs.SetInt("Tour", 1);
		PlayerPrefs.SetInt("Round", 1);
		PlayerPrefs.SetInt("Rank", 100);
		PlayerPrefs.DeleteKey("Player");
		PlayerPrefs.DeleteKey("Outfit");
		PlayerPrefs.DeleteKey("AP");
		PlayerPrefs.DeleteKey("APmax");
		PlayerPrefs.DeleteKey("Accuracy");
		PlayerPrefs.DeleteKey("Strength");
		PlayerPrefs.DeleteKey("Speed");
		PlayerPrefs.DeleteKey("Racpow");
		PlayerPrefs.DeleteKey("Racacc");
		// The static Abilitypoint fields are reset as well, so the running session matches the
		// cleared prefs: 10 ability points and every stat at zero.
		Abilitypoint.AP = 10;
		Abilitypoint.APmax = 10;		
		Abilitypoint.Accuracy = 0;
		Abilitypoint.Strength = 0;
		Abilitypoint.Speed = 0;
		Abilitypoint.Racpow = 0;
		Abilitypoint.Racacc = 0;
		// These lines clear the completion mark of every tour, from 1 through 13.
		PlayerPrefs.DeleteKey("spunta1");
		PlayerPrefs.DeleteKey("spunta2");
		PlayerPrefs.DeleteKey("spunta3");
		PlayerPrefs.DeleteKey("spunta4");
		PlayerPrefs.DeleteKey("spunta5");
		PlayerPrefs.DeleteKey("spunta6");
		PlayerPrefs.DeleteKey("spunta7");
		PlayerPrefs.DeleteKey("spunta8");
		PlayerPrefs.DeleteKey("spunta9");
		PlayerPrefs.DeleteKey("spunta10");
		PlayerPrefs.DeleteKey("spunta11");
		PlayerPrefs.DeleteKey("spunta12");
		PlayerPrefs.DeleteKey("spunta13");
		// The check object is hidden through NGUITools once the reset is done.
		NGUITools.SetActive(check, false);
	}
}
