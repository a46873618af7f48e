//this code chooses where to go once the game ends. It saves a few pieces of data about the tournament too.

using UnityEngine;
using System.Collections;

[System.Serializable]
public class Winner0 : MonoBehaviour {

public string name1;

public AudioSource vittoria0;
public GameObject EMTransition;
	
	 public virtual void Start () {
	vittoria0.Play();
	StartCoroutine(victory());
	}

	public virtual IEnumerator victory () {
		var exh = true;
		((Score)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Score))).enabled = false;
		yield return new WaitForSeconds (2);
		if (!Exhibition.exhibition) {
			PlayerPrefs.SetInt("Rank", Tour.rank - (Round.turno * 2));
			// AP and APmax both become twice the saved Round; for example, Round 3 gives 6. Round
			// has to be read here, before it is reset to 1 below.
			PlayerPrefs.SetInt("AP", PlayerPrefs.GetInt("Round") * 2);
			PlayerPrefs.SetInt("APmax", PlayerPrefs.GetInt("Round") * 2);
			Round.turno = 1;
			PlayerPrefs.SetInt("Round", 1);
			if (Tour.tour == 1) {
				PlayerPrefs.SetInt("spunta1", 1);
			}
			if (Tour.tour == 2) {
				PlayerPrefs.SetInt("spunta2", 1);
			}
			if (Tour.tour == 3) {
				PlayerPrefs.SetInt("spunta3", 1);
			}
			if (Tour.tour == 4) {
				PlayerPrefs.SetInt("spunta4", 1);
			}
			if (Tour.tour == 5) {
				PlayerPrefs.SetInt("spunta5", 1);
			}
			if (Tour.tour == 6) {
				PlayerPrefs.SetInt("spunta6", 1);
			}
			if (Tour.tour == 7) {
				PlayerPrefs.SetInt("spunta7", 1);
			}
			if (Tour.tour == 8) {
				PlayerPrefs.SetInt("spunta8", 1);
			}
			if (Tour.tour == 9) {
				PlayerPrefs.SetInt("spunta9", 1);
			}
			if (Tour.tour == 10) {
				PlayerPrefs.SetInt("spunta10", 1);
			}
			if (Tour.tour == 11) {
				PlayerPrefs.SetInt("spunta11", 1);
			}
			if (Tour.tour == 12) {
				PlayerPrefs.SetInt("spunta12", 1);
			}
			// Tour 13 goes to "Tennis Final" and every other tour goes to "Tennis Menu 1 Player",
			// each after half a second of transition.
			if (Tour.tour == 13) {
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds (0.5f);
				Application.LoadLevel("Tennis Final");
			}else{
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds (0.5f);
				Application.LoadLevel("Tennis Menu 1 Player");
				}
		}
		// The tour branch runs only when exhibition is false and leaves it false, so this block
		// runs only for exhibition matches.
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
