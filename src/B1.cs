/*
 * Holds a shared flag pp that starts true; B3 clears it when touched.
 */
using UnityEngine;

[System.Serializable]
public class B1 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool pp=true;
	
	public virtual void Update (  ) 
	{
	}
}
