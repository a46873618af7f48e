/*
 * Destroys its object on wake when the stored Tour value is 12 or 13.
 */
using UnityEngine;

public class Flare : MonoBehaviour {

	public virtual void Awake () {
		if(PlayerPrefs.GetInt("Tour") == 12) Destroy(gameObject);
		if(PlayerPrefs.GetInt("Tour") == 13) Destroy(gameObject);
	}
	}
