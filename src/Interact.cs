/*
 * Holds two static flags, colpita0 and colpita1, reachable without an instance.
 */
using UnityEngine;

[System.Serializable]
public class Interact : MonoBehaviour {
    [System.NonSerialized]

    public static bool colpita0;
    [System.NonSerialized]

    public static bool colpita1;
    public virtual void Main() {}
}
