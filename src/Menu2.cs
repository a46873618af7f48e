/*
 * Resets the multiplayer match statics in Scorem and its related classes at scene start. A click
 * marks the game as multiplayer and then opens the connection scene after a half-second
 * transition.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu2 : MonoBehaviour
{
	[NonSerialized]
	public static bool multi;

	public GameObject EMTransition;

	public Menu2()
	{
	}

	public virtual void Start()
	{
		Scorem.onservice = true;
		Scorem.punto0 = "00";
		Scorem.punto1 = "00";
		Scorem.game11 = 0;
		Scorem.game21 = 0;
		Scorem.game31 = 0;
		Scorem.game10 = 0;
		Scorem.game20 = 0;
		Scorem.game30 = 0;
		Scorem.setn0 = 0;
		Scorem.setn1 = 0;
		Scorem.set01 = true;
		Scorem.set02 = false;
		Scorem.set03 = false;
		Scorem.tiebreak = false;
		Dentro0m.rimbalzo = 0;
		Dentro1m.rimbalzo = 0;
		DentroSm.rimbalzo = 0;
		Effetto.colpita0 = false;
		Effetto.colpita1 = false;
		Servizio1m.serve = true;
		Servizio0m.serve = true;
		DentroSm.entrata = false;
	}

	public virtual IEnumerator OnClick()
	{
		// Clearing Menu1.single here, while Menu1 clears multi, means these two buttons never
		// leave both modes set.
		Menu1.single = false;
		multi = true;
		EMTransition.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Tennis Connection");
	}

	public virtual void Main()
	{
	}
}
