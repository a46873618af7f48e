/*
 * On click, shows paneltour1 and hides paneltour2.
 */
using UnityEngine;

public class Freccia2m : MonoBehaviour {

	public GameObject paneltour1;
	public GameObject paneltour2;

	public virtual void OnClick () {
		NGUITools.SetActive(paneltour1, true);
		NGUITools.SetActive(paneltour2, false);
		}
	}
