/*
 * On click, shows paneltour2 and hides paneltour3.
 */
using UnityEngine;

public class Freccia3m : MonoBehaviour {

	public GameObject paneltour2;
	public GameObject paneltour3;

	public virtual void OnClick () {
		NGUITools.SetActive(paneltour2, true);
		NGUITools.SetActive(paneltour3, false);
		}
	}
