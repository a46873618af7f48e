//this code is attached to a text button in the victory scene. Once the player clicks, it moves on to the next level

using UnityEngine;
using System.Collections;

[System.Serializable]
public class Victory : MonoBehaviour {

public GameObject EMTransition;
	
	/// <summary>
	/// The first left mouse release anywhere on screen starts the Press coroutine; once it has shown
	/// the transition, later releases are ignored, so the tour is saved and faded once.
	/// </summary>
	void Update () {
		if (Input.GetMouseButtonUp(0) && !EMTransition.activeSelf) {
			StartCoroutine(Press());
		}
	}
	
	public virtual IEnumerator Press() {
		var exh = true;
		if (!Exhibition.exhibition) {
			// The saved rank drops by twice the current round; for example, Tour.rank 100 and
			// Round.turno 5 save a Rank of 90.
			PlayerPrefs.SetInt("Rank", Tour.rank - (Round.turno * 2));
			Round.turno = 1;
			PlayerPrefs.SetInt("Round", 1);
			// Tours 1 to 12 each set their own spunta key to 1. Tour 13 sets no key and instead
			// takes the branch that loads the final.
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
			if (Tour.tour == 13) {
				EMTransition.gameObject.SetActive(true);
				// Each frame the volume moves 1.5 times deltaTime of the way toward zero, so at 60
				// fps a volume of 1 becomes 0.975. The loop stops at 0.1 or below, and only then
				// is the audio object destroyed.
				while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				Destroy(GameObject.FindGameObjectWithTag("audio"));
				Exhibition.exhibition = false;
				Application.LoadLevel("Tennis Final");
			}else{
				EMTransition.gameObject.SetActive(true);
				while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				Destroy(GameObject.FindGameObjectWithTag("audio"));
				Exhibition.exhibition = false;
				Application.LoadLevel("Tennis Menu 1 Player");
				}
		}
		// exh is always true. The tour branch sets Exhibition.exhibition to false before loading,
		// so this test fails after that branch, and only a match played in exhibition mode reaches
		// here.
		if (Exhibition.exhibition == exh) {
			Round.turno = 1;
			PlayerPrefs.SetInt("Roundexh", 1);
			Exhibition.exhibition = false;
			EMTransition.gameObject.SetActive(true);
			while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
			}
			Destroy(GameObject.FindGameObjectWithTag("audio"));
			Exhibition.exhibition = false;
			Application.LoadLevel("Tennis Menu");
		}
	}
}
