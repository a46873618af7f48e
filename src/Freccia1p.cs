/*
 * On click, shows paneltour2 and hides paneltour1.
 */
using UnityEngine;

public class Freccia1p : MonoBehaviour {

	public GameObject paneltour1;
	public GameObject paneltour2;

	public virtual void OnClick () {
		NGUITools.SetActive(paneltour2, true);
		NGUITools.SetActive(paneltour1, false);
		}
	}
