/*
 * On click, unless a menu button has already started a scene change, sets Menu1.fermapulsanti and
 * shows the transition. The options scene loads half a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Options : MonoBehaviour
{
	public GameObject EMTransition;

	public Options()
	{
	}

	public virtual IEnumerator OnClick()
	{
		if (!Menu1.fermapulsanti)
		{
			Menu1.fermapulsanti = true;
			EMTransition.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("Tennis Menu Options");
		}
	}

	public virtual void Main()
	{
	}
}
