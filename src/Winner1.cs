//this code chooses where to go once the game ends. It saves a few pieces of data about the tournament too.

using UnityEngine;
using System.Collections;

[System.Serializable]
public class Winner1 : MonoBehaviour {

public string name1;

public AudioSource vittoria1;
public GameObject EMTransition;
	
	 public virtual void Start () {
	vittoria1.Play();
	StartCoroutine(victory());
	}

	public virtual IEnumerator victory () {
		var exh = true;
		((Score)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Score))).enabled = false;
		yield return new WaitForSeconds (2);
		if (!Exhibition.exhibition) {
			// Round 5 is the last one. Winning it saves Round 6 and 12 AP, then loads "Tennis
			// Victory" instead of the tour scene.
			if (Round.turno == 5) {
				PlayerPrefs.SetInt("Round", 6);
				PlayerPrefs.SetInt("AP", 12);
				PlayerPrefs.SetInt("APmax", 12);
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds (0.5f);
				Application.LoadLevel("Tennis Victory");
			}
			// For rounds 1 to 4, round n saves Round n+1 and sets AP and APmax to twice that; for
			// example, turno 2 saves Round 3 and AP 6. Round.turno itself is not changed here.
			if (Round.turno == 4) {
				PlayerPrefs.SetInt("Round", 5);
				PlayerPrefs.SetInt("AP", 10);
				PlayerPrefs.SetInt("APmax", 10);
			}
			if (Round.turno == 3) {
				PlayerPrefs.SetInt("Round", 4);
				PlayerPrefs.SetInt("AP", 8);
				PlayerPrefs.SetInt("APmax", 8);
			}
			if (Round.turno == 2) {
				PlayerPrefs.SetInt("Round", 3);
				PlayerPrefs.SetInt("AP", 6);
				PlayerPrefs.SetInt("APmax", 6);
			}
			if (Round.turno == 1) {
				PlayerPrefs.SetInt("Round", 2);
				PlayerPrefs.SetInt("AP", 4);
				PlayerPrefs.SetInt("APmax", 4);
			}
			// Any value other than 5 loads "Tennis Tour". That includes values outside 1 to 5,
			// which leave Round and AP unchanged.
			if (Round.turno != 5) {
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds (0.5f);
				Application.LoadLevel("Tennis Tour");
			}
		}
		// Exhibition wins skip all tour saving, reset the round, clear the exhibition flag and
		// return to the main menu.
		if (Exhibition.exhibition == exh) {
			Round.turno = 1;
			PlayerPrefs.SetInt("Roundexh", 1);
			Exhibition.exhibition = false;
			EMTransition.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.5f);
			Application.LoadLevel("Tennis Menu");
		}
	}
}
