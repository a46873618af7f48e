/*
 * Holds the career position, tour index 1 to 13 and rank, in statics backed by PlayerPrefs, and at
 * Start shows the current event on tagged UI widgets. The tournament coroutine also sets exactly
 * one of the four shared surface flags per event, which Textured and Texturedm read in their Start
 * to pick a court texture and court number. Awake loads the stored index before Start launches the
 * display that reads it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tour : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Defaults to 1 when no Tour key is stored; being static, it is shared by every reader and
	/// keeps its value while the game runs.
	/// </summary>
	[NonSerialized()]
	public static int tour = 1;
	
	/// <summary>
	/// Defaults to 100 when no Rank key is stored; values below 1 are raised to 1 in Awake.
	/// </summary>
	[NonSerialized()]
	public static int rank = 100;
	
	/// <summary>
	/// Reads Tour before Rank, so a wrap below resets Rank in PlayerPrefs first and the Rank read
	/// that follows loads that 100 back.
	/// </summary>
	public virtual void Awake()
	{
		if (PlayerPrefs.HasKey("Tour"))
		{
			tour = PlayerPrefs.GetInt("Tour");
			// For example, a stored 14 or 20 becomes 1; values of 0 or below are kept, and
			// tournament then matches no event for them.
			if (tour >= 14)
			{
				tour = 1;
				rank = 100;
				PlayerPrefs.SetInt("Tour", 1);
				PlayerPrefs.SetInt("Rank", 100);
			}
		}
		if (PlayerPrefs.HasKey("Rank"))
		{
			rank = PlayerPrefs.GetInt("Rank");
			// A rank of 0 or less is stored back as 1, so the lowest shown rank is 1; there is no
			// upper clamp.
			if (rank <= 0)
			{
				rank = 1;
				PlayerPrefs.SetInt("Rank", 1);
			}
		}
	}
	
	/// <summary>
	/// Resets a shared flag in another class, then runs the display as a coroutine because the last
	/// event waits before finishing.
	/// </summary>
	public virtual void Start()
	{
		Magliaopponent.stoprandom = false;
		StartCoroutine(tournament());
	}
	
	/// <summary>
	/// Matches tour against each index from 13 down to 1; for a match it loads the event picture,
	/// fills the progress, name, surface and rank labels, and sets the surface flags. Every widget
	/// is found by tag each time, so each tag must be on an object in the scene.
	/// </summary>
	public virtual System.Collections.IEnumerator tournament()
	{
		// The final event shows MASTERS on a hard surface; Textured replaces its texture with
		// hardm, while Texturedm keeps the Hardb one.
		if (tour == 13)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Mastertour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "13/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "MASTERS";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			// Exactly one flag ends true; Textured and Texturedm then set court 2 for Hardb.
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
			// Only this event pauses, for six seconds, before the coroutine ends; the other events
			// finish in the same frame.
			yield return new WaitForSeconds(6);
		}
		// Event 12 also uses Hardb; Textured overrides its texture with hardc.
		if (tour == 12)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Paris Bercytour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "12/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "SHANGHAI";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		// Event 11 is on Hardb; Textured uses hardbg, the same texture the Hardb flag already
		// loads.
		if (tour == 11)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("New Yorktour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "11/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "NEW YORK";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		// Event 10 matches event 11: Hardb flag, hardbg in Textured, court 2.
		if (tour == 10)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Cincinnatitour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "10/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "CINCINNATI";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		// Event 9's surface label reads Carpet and its flag is Hardg, giving court 3; Textured
		// then shows hardcg.
		if (tour == 9)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Torontotour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "9/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "TORONTO";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Carpet";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			// Hardg is the only flag true here, and this is the single event in the list that sets
			// it.
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = true;
		}
		// Event 8 is the only grass event: the Grass flag gives court 1, and Textured's tour
		// switch loads grass as well.
		if (tour == 8)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Londontour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "8/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "LONDON";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Grass";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = true;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		// Events 4 to 7 share one setup apart from picture and labels: the Clay flag, court 4, and
		// the clay texture in both the surface and tour branches of Textured.
		if (tour == 7)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Paristour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "7/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "PARIS";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 6)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Rometour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "6/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "ROME";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 5)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Madridtour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "5/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "MADRID";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		// Event 4 opens the clay run, which stays on clay through event 7.
		if (tour == 4)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Montecarlotour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "4/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "MONTE-CARLO";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		// Event 3 is on Hardb, court 2; Textured replaces the texture with hardvg.
		if (tour == 3)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Miamitour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "3/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "MIAMI";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		// Event 2 is on Hardb; Textured shows hardbg.
		if (tour == 2)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Indian Wellstour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "2/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "INDIAN WELLS";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		// Event 1, also the default and the wrap target, is on Hardb; Textured shows hardc.
		if (tour == 1)
		{
			((UITexture) UnityEngine.GameObject.FindGameObjectWithTag("texturetour").GetComponent(typeof(UITexture))).mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("Australiatour");
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "1/13";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			// Statics keep these values after the coroutine ends, so any later Start of Textured
			// or Texturedm reads this surface.
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
	}
}
