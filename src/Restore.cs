/*
 * Clicking only forwards to IABAndroid.restoreTransactions.
 */
using UnityEngine;

public class Restore : MonoBehaviour
{
    public virtual void OnClick()
    {
        IABAndroid.restoreTransactions();
    }
}
