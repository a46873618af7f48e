/*
 * Keeps the ability-point pool and the player's stats in static fields that the other menu scripts
 * share. When the object wakes, it restores the pool and three of the stats from PlayerPrefs.
 * Every frame it shows the remaining points on this object's UILabel.
 */
using UnityEngine;

[System.Serializable]
public class Abilitypoint : MonoBehaviour {

	[System.NonSerialized] public static int AP = 10;
	[System.NonSerialized] public static int APmax = 10;
	[System.NonSerialized] public static float Accuracy;
	[System.NonSerialized] public static float Strength;
	[System.NonSerialized] public static float Speed;
	[System.NonSerialized] public static float Racpow;
	[System.NonSerialized] public static float Racacc;
	[System.NonSerialized] public static float Basestrenght;
	[System.NonSerialized] public static float Baseaccuracy;
	[System.NonSerialized] public static float Basespeed;
	
	// Use this for initialization
	public void  Awake (){
		// A key is read only if it exists, so on a first run AP and APmax keep their default of 10
		// and the stats stay at 0.
		if (PlayerPrefs.HasKey("AP"))
			AP = PlayerPrefs.GetInt("AP");
		if (PlayerPrefs.HasKey("APmax"))
			APmax = PlayerPrefs.GetInt("APmax");
		if (PlayerPrefs.HasKey("Accuracy"))
			Accuracy = PlayerPrefs.GetFloat("Accuracy");
		if (PlayerPrefs.HasKey("Strength"))
			Strength = PlayerPrefs.GetFloat("Strength");
		if (PlayerPrefs.HasKey("Speed"))
			Speed = PlayerPrefs.GetFloat("Speed");
	}

	// Update is called once per frame
	public void  Update (){
		((UILabel)this.GetComponent(typeof(UILabel))).text = AP.ToString();
	}

}
