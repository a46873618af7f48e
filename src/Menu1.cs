/*
 * Resets the single-player match statics when the scene starts. A click starts the 1-player menu
 * scene behind a transition effect, and Escape quits. The static fermapulsanti is shared with
 * Options, so only one menu button can start a scene change.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu1 : MonoBehaviour
{
	[NonSerialized]
	public static bool single;

	public bool wait;

	public GameObject EMTransition;

	public bool click;

	public AsyncOperation op;

	[NonSerialized]
	public static bool fermapulsanti;

	public Menu1()
	{
	}

	public virtual void Start()
	{
		fermapulsanti = false;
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
		Dentro0.rimbalzo = 0;
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		Servizio.serve = true;
		Servizio0.serve = true;
		DentroS.entrata = false;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual IEnumerator OnClick()
	{
		// The flag is set before loading, so any later click here or in Options does nothing until
		// a Menu1 Start clears it again.
		if (!fermapulsanti)
		{
			fermapulsanti = true;
			Exhibition.exhibition = false;
			Menu2.multi = false;
			single = true;
			EMTransition.gameObject.SetActive(true);
			op = Application.LoadLevelAsync("Tennis Menu 1 Player");
			// The scene loads in the background but activates only after the half-second wait,
			// which leaves time for the transition to show.
			op.allowSceneActivation = false;
			yield return new WaitForSeconds(0.5f);
			op.allowSceneActivation = true;
		}
	}

	public virtual void Main()
	{
	}
}
