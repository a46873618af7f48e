/*
 * Selects player 2, then runs the tagged player button's click coroutine.
 */
using UnityEngine;

public class Female : MonoBehaviour {

	public virtual void OnClick () {
		Player.player = 2;
		StartCoroutine(((Player) GameObject.FindWithTag("buttonplayer").GetComponent(typeof(Player))).OnClick());
		}
	}
