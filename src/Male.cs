/*
 * Sets Player.player to 1, then starts the tagged button's Player.OnClick coroutine.
 */
using System;
using UnityEngine;

[Serializable]
public class Male : MonoBehaviour
{
	public virtual void OnClick ()
	{
		Player.player = 1;
		StartCoroutine(GameObject.FindWithTag("buttonplayer").GetComponent<Player>().OnClick());
	}
}
