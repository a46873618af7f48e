using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour
{
	[System.NonSerialized]
	public static Vector3 posizionerimbalzo;
	[System.NonSerialized]
	public static Vector3 posizionepl1;
}
