/*
 * Grants 50 ability points when a purchase completes. OnClick starts a purchase only if the
 * "APstore" key is absent. Update awards the points and deletes the key whenever the key appears,
 * so each appearance pays out once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Likebuy : MonoBehaviour
{
	public virtual void Update()
	{
		if (PlayerPrefs.HasKey("APstore"))
		{
			Abilitypoint.AP += 50;
			Abilitypoint.APmax += 50;
			PlayerPrefs.DeleteKey("APstore");
		}
	}

	public virtual void OnClick()
	{
		if (!PlayerPrefs.HasKey("APstore"))
		{
			StartCoroutine(Purchase());
		}
	}

	public virtual IEnumerator Purchase()
	{
		// Canbuy is set to 2 and polled every frame until some other code changes it. A result of
		// 1 ends the coroutine. Any other result sets Continue.wait to 1 for three seconds.
		PlayerPrefs.SetInt("Canbuy", 2);
		IABAndroid.purchaseProduct("com.example.tennisgame.buy50ap");
		while (PlayerPrefs.GetInt("Canbuy") == 2)
		{
			yield return null;
		}
		switch (PlayerPrefs.GetInt("Canbuy"))
		{
		case 1:
			yield break;
		}
		Continue.wait = 1;
		yield return new WaitForSeconds(3);
		Continue.wait = 0;
	}

	public virtual void Main()
	{
	}
}
