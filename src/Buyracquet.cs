/*
 * Drives the buy button for the racquet shown in the shop. Update shows or hides the
 * buyracquet-tagged sprite every frame, based on Racquet.racquet and the stored ownership keys.
 * OnClick starts the matching purchase coroutine when the racquet is not yet owned. Each purchase
 * coroutine writes a pending value to the Canbuy PlayerPrefs key, sends an in-app purchase request
 * and waits for that key to change. Ownership itself is read only from the buyracket keys, which
 * this class never writes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buyracquet : MonoBehaviour
{
	
	/// <summary>
	/// Racquet N (2 to 9) maps to the key buyracket(N-1) and to Purchase(N-1). For example, racquet
	/// 5 checks buyracket4 and starts Purchase4. Racquet 1 and any other value do nothing here.
	/// </summary>
	public virtual void OnClick (  ) 
	{
		if(Racquet.racquet==2)
		{
			// If the racquet is already owned, the button is hidden instead of starting another
			// purchase.
			if(PlayerPrefs.HasKey("buyracket1")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase1 (  ) );
		}
		if(Racquet.racquet==3)
		{
			if(PlayerPrefs.HasKey("buyracket2")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase2 (  ) );
		}
		if(Racquet.racquet==4)
		{
			if(PlayerPrefs.HasKey("buyracket3")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase3 (  ) );
		}
		if(Racquet.racquet==5)
		{
			if(PlayerPrefs.HasKey("buyracket4")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase4 (  ) );
		}
		if(Racquet.racquet==6)
		{
			if(PlayerPrefs.HasKey("buyracket5")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase5 (  ) );
		}
		if(Racquet.racquet==7)
		{
			if(PlayerPrefs.HasKey("buyracket6")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase6 (  ) );
		}
		if(Racquet.racquet==8)
		{
			if(PlayerPrefs.HasKey("buyracket7")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase7 (  ) );
		}
		if(Racquet.racquet==9)
		{
			if(PlayerPrefs.HasKey("buyracket8")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else StartCoroutine ( Purchase8 (  ) );
		}
		
	}
	
	/// <summary>
	/// Runs every frame so the sprite follows both browsing and purchases completed elsewhere. It
	/// is hidden for racquet 1 or an owned racquet and shown for an unowned one; any other value
	/// leaves it as it is.
	/// </summary>
	public virtual void Update (  ) 
	{
		// Racquet 1 needs no purchase, so its button is always hidden.
		if(Racquet.racquet==1)
		{
			((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
		}
		if(Racquet.racquet==2)
		{
			if(PlayerPrefs.HasKey("buyracket1")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==3)
		{
			if(PlayerPrefs.HasKey("buyracket2")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==4)
		{
			if(PlayerPrefs.HasKey("buyracket3")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==5)
		{
			if(PlayerPrefs.HasKey("buyracket4")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==6)
		{
			if(PlayerPrefs.HasKey("buyracket5")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==7)
		{
			if(PlayerPrefs.HasKey("buyracket6")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==8)
		{
			if(PlayerPrefs.HasKey("buyracket7")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
		if(Racquet.racquet==9)
		{
			if(PlayerPrefs.HasKey("buyracket8")) 
			{
				((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=false;
			}
			else ((UISprite)( GameObject.FindWithTag ("buyracquet").GetComponent ( typeof(UISprite) ) )).enabled=true;
		}
	}
	
	/// <summary>
	/// All purchase coroutines share this flow. Canbuy value 2 marks a pending request and 1 ends
	/// quietly. Any other value sets Continue.wait to 1 for three seconds of game time, then back
	/// to 0.
	/// </summary>
	public virtual IEnumerator Purchase1 (  ) 
	{
		// Marked pending before the request is sent, so a result written during the call itself is
		// not overwritten.
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket1");
		// Polls once per frame. If nothing changes the key, the loop keeps yielding for as long as
		// this object runs coroutines.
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket2 product and racquet 3.
	/// </summary>
	public virtual IEnumerator Purchase2 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket2");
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket3 product and racquet 4.
	/// </summary>
	public virtual IEnumerator Purchase3 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket3");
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket4 product and racquet 5.
	/// </summary>
	public virtual IEnumerator Purchase4 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket4");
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket5 product and racquet 6.
	/// </summary>
	public virtual IEnumerator Purchase5 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket5");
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket6 product and racquet 7.
	/// </summary>
	public virtual IEnumerator Purchase6 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket6");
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket7 product and racquet 8.
	/// </summary>
	public virtual IEnumerator Purchase7 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket7");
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
	
	/// <summary>
	/// Same flow as Purchase1, for the buyracket8 product and racquet 9.
	/// </summary>
	public virtual IEnumerator Purchase8 (  ) 
	{
		PlayerPrefs.SetInt("Canbuy",2);
		IABAndroid.purchaseProduct("com.domainname.fptenniswtp.buyracket8");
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
