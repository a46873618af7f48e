/*
 * On click, a coroutine resets the static match and score state, writes tour progress to
 * PlayerPrefs, fades this object's audio, destroys the commentary object and loads the next scene.
 * The branch depends on whether the Scoreboard's Winner0 component is enabled and on
 * Exhibition.exhibition. When Winner0 is enabled, a tour run records rank, AP and a per-tour flag,
 * then goes to a menu or the final scene. Otherwise a tour run advances the round, and an
 * exhibition always returns to the main menu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Matchstats : MonoBehaviour
{
	/// <summary>
	/// Its being active marks a transition already under way, and OnClick activates it before each
	/// scene change.
	/// </summary>
	public GameObject EMTransition;
	public GameObject commento;

	public Matchstats()
	{
	}

	public virtual void Start()
	{
		// Found once by tag, so an object tagged "commento" must exist when Start runs.
		commento = GameObject.FindGameObjectWithTag("commento");
	}

	public virtual IEnumerator OnClick()
	{
		bool a = true;
		// A second click during the fade exits here, so the state is not reset twice and no second
		// scene load starts.
		if (EMTransition.activeSelf) yield break;
		((Winner0)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Winner0))).StopAllCoroutines();
		((Winner1)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Winner1))).StopAllCoroutines();
		// These static fields outlive the scene, so each one is reset before leaving: points to
		// "00", every game and set count to 0, and set one as the current set.
		Fermapulsanti.fermapulsanti = true;
		Servizio.prima = true;
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		Score.onservice = true;
		Score.punto0 = "00";
		Score.punto1 = "00";
		Score.game11 = 0;
		Score.game21 = 0;
		Score.game31 = 0;
		Score.game10 = 0;
		Score.game20 = 0;
		Score.game30 = 0;
		Score.setn0 = 0;
		Score.setn1 = 0;
		Score.set01 = true;
		Score.set02 = false;
		Score.set03 = false;
		Score.tiebreak = false;
		// Winner0 enabled with exhibition true does nothing here and falls through to the
		// exhibition block below.
		if (((Winner0)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Winner0))).enabled == a)
		{
			if (!Exhibition.exhibition)
			{
				// Example: rank 20 after round 3 gives 20 - 3*2 = 14.
				PlayerPrefs.SetInt("Rank", Tour.rank - Round.turno * 2);
				// AP is twice the stored round, so Round 3 gives AP 6.
				PlayerPrefs.SetInt("AP", PlayerPrefs.GetInt("Round") * 2);
				PlayerPrefs.SetInt("APmax", PlayerPrefs.GetInt("Round") * 2);
				Round.turno = 1;
				PlayerPrefs.SetInt("Round", 1);
				// Sets the flag spuntaN only for tour numbers 1 through 12; other values write no
				// flag.
				if (Tour.tour == 1)
				{
					PlayerPrefs.SetInt("spunta1", 1);
				}
				if (Tour.tour == 2)
				{
					PlayerPrefs.SetInt("spunta2", 1);
				}
				if (Tour.tour == 3)
				{
					PlayerPrefs.SetInt("spunta3", 1);
				}
				if (Tour.tour == 4)
				{
					PlayerPrefs.SetInt("spunta4", 1);
				}
				if (Tour.tour == 5)
				{
					PlayerPrefs.SetInt("spunta5", 1);
				}
				if (Tour.tour == 6)
				{
					PlayerPrefs.SetInt("spunta6", 1);
				}
				if (Tour.tour == 7)
				{
					PlayerPrefs.SetInt("spunta7", 1);
				}
				if (Tour.tour == 8)
				{
					PlayerPrefs.SetInt("spunta8", 1);
				}
				if (Tour.tour == 9)
				{
					PlayerPrefs.SetInt("spunta9", 1);
				}
				if (Tour.tour == 10)
				{
					PlayerPrefs.SetInt("spunta10", 1);
				}
				if (Tour.tour == 11)
				{
					PlayerPrefs.SetInt("spunta11", 1);
				}
				if (Tour.tour == 12)
				{
					PlayerPrefs.SetInt("spunta12", 1);
				}
				if (Tour.tour == 13)
				{
					EMTransition.gameObject.SetActive(true);
					// Each frame moves volume 1.5*deltaTime of the way to 0. At 60 fps that is
					// 2.5% per frame, so from 1.0 it takes about 91 frames, roughly 1.5 s, to
					// reach 0.1. A volume already at or below 0.1 skips the fade.
					while (audio.volume > 0.1f)
					{
						audio.volume = Mathf.Lerp(audio.volume, 0, 1.5f * Time.deltaTime);
						yield return null;
					}
					// The commentary object is destroyed before the half-second wait and the scene
					// load.
					UnityEngine.Object.Destroy(commento);
					yield return new WaitForSeconds(0.5f);
					Application.LoadLevel("Tennis Final");
				}
				else
				{
					EMTransition.gameObject.SetActive(true);
					while (audio.volume > 0.1f)
					{
						audio.volume = Mathf.Lerp(audio.volume, 0, 1.5f * Time.deltaTime);
						yield return null;
					}
					UnityEngine.Object.Destroy(commento);
					yield return new WaitForSeconds(0.5f);
					Application.LoadLevel("Tennis Menu 1 Player");
				}
			}
		}
		else if (!Exhibition.exhibition)
		{
			// Round.turno is not changed in this branch, so at most one of these round checks
			// matches. Each sets Round to turno+1 and AP to 2*(turno+1).
			if (Round.turno == 5)
			{
				PlayerPrefs.SetInt("Round", 6);
				PlayerPrefs.SetInt("AP", 12);
				PlayerPrefs.SetInt("APmax", 12);
				EMTransition.gameObject.SetActive(true);
				while (audio.volume > 0.1f)
				{
					audio.volume = Mathf.Lerp(audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				UnityEngine.Object.Destroy(commento);
				yield return new WaitForSeconds(0.5f);
				Application.LoadLevel("Tennis Victory");
			}
			if (Round.turno == 4)
			{
				PlayerPrefs.SetInt("Round", 5);
				PlayerPrefs.SetInt("AP", 10);
				PlayerPrefs.SetInt("APmax", 10);
			}
			if (Round.turno == 3)
			{
				PlayerPrefs.SetInt("Round", 4);
				PlayerPrefs.SetInt("AP", 8);
				PlayerPrefs.SetInt("APmax", 8);
			}
			if (Round.turno == 2)
			{
				PlayerPrefs.SetInt("Round", 3);
				PlayerPrefs.SetInt("AP", 6);
				PlayerPrefs.SetInt("APmax", 6);
			}
			if (Round.turno == 1)
			{
				PlayerPrefs.SetInt("Round", 2);
				PlayerPrefs.SetInt("AP", 4);
				PlayerPrefs.SetInt("APmax", 4);
			}
			// Round 5 has already loaded the victory scene. Any other turno, including values
			// outside 1 to 5, which write no prefs, goes to the tour scene.
			if (Round.turno != 5)
			{
				EMTransition.gameObject.SetActive(true);
				while (audio.volume > 0.1f)
				{
					audio.volume = Mathf.Lerp(audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				UnityEngine.Object.Destroy(commento);
				yield return new WaitForSeconds(0.5f);
				Application.LoadLevel("Tennis Tour");
			}
		}
		// Reached after either branch above. In an exhibition it resets the round, clears the flag
		// and returns to the menu.
		if (Exhibition.exhibition == a)
		{
			Round.turno = 1;
			PlayerPrefs.SetInt("Roundexh", 1);
			Exhibition.exhibition = false;
			EMTransition.gameObject.SetActive(true);
			while (audio.volume > 0.1f)
			{
				audio.volume = Mathf.Lerp(audio.volume, 0, 1.5f * Time.deltaTime);
				yield return null;
			}
			UnityEngine.Object.Destroy(commento);
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("Tennis Menu");
		}
	}

	public virtual void Main()
	{
	}
}
