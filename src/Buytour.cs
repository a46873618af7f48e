/*
 * On click, does nothing if the buytour key exists. Otherwise it sends the purchase request and
 * waits on Canbuy as the racquet purchases do, setting Continue.wait to 1 for three seconds on any
 * result other than 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buytour : MonoBehaviour
{
	
	public virtual void OnClick (  ) 
	{
		if(PlayerPrefs.HasKey("buytour")) 
		{
			return;
		}
		StartCoroutine ( Purchase (  ) );
	}
	
	public virtual IEnumerator Purchase (  ) 
	{
		IABAndroid.purchaseProduct("com.domainname.fptenniswt.buytour");
		PlayerPrefs.SetInt("Canbuy",2);
		while(PlayerPrefs.GetInt("Canbuy")==2)
		{
			yield return null;
		}
		if(PlayerPrefs.GetInt("Canbuy")==1)
		{
		}
		else
		{
			Continue.wait = 1;
			yield return new WaitForSeconds ( 3 );
			Continue.wait = 0;
		}
	}
}
