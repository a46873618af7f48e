/*
 * On mouse release over this texture, resets the shared match state (points, games, sets,
 * tiebreak, serve flags) to the start of a new match. It then returns to the main menu after a
 * half-second transition.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Back : MonoBehaviour
{
	public GameObject EMTransition;
	private GUITexture gui;
	
	public virtual void Start (  ) 
	{
		gui = (GUITexture)GetComponent ( typeof(GUITexture));
	}
	
	public virtual void Update (  ) 
	{
		if((Input.GetMouseButtonUp(0))&&(guiTexture.HitTest( Input.mousePosition )))
		{
			Fermapulsanti.fermapulsanti=true;
			// Time scale goes back to 1 first, because WaitForSeconds in Exit runs on scaled time
			// and would not finish while the game is paused.
			Time.timeScale = 1;
			Dentro0.counter0=0;
			Dentro1.counter1=0;
			Score.onservice=true;
			Score.punto0="00";
			Score.punto1="00";
			Score.game11=0;
			Score.game21=0;
			Score.game31=0;
			Score.game10=0;
			Score.game20=0;
			Score.game30=0;
			Score.setn0=0;
			Score.setn1=0;
			Score.set01=true;
			Score.set02=false;
			Score.set03=false;
			Score.tiebreak=false;
			Exhibition.exhibition= false;
			Servizio.prima=true;
			Servizio0.prima=true;
			StartCoroutine ( Exit (  ) );
			return;
		}
		
	}
	
	public virtual IEnumerator Exit (  ) 
	{
		EMTransition.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Tennis Menu");
	}
}
