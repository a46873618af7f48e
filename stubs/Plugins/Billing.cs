// Stand-in for the Android in-app billing plugin (IABAndroid and its IABAndroidManager). There is
// no store here: every purchase is answered unpaid. As on the device, the answer comes a frame
// later as a message to the scene object named "IABAndroidManager", whose manager raises it as an
// event; with no such object the answer is lost.
using System;
using UnityEngine;

public static class IABAndroid
{
    // False: the store answers unpaid. Only a test sets it, to check what a paid answer unlocks.
    public static bool paid;

    public static void init(string publicKey) { }

    public static void purchaseProduct(string productId)
    {
        var courier = new GameObject("IABAndroid answer");
        courier.AddComponent<Answer>().Send(paid ? "purchaseSucceeded" : "purchaseFailed", productId);
    }

    class Answer : MonoBehaviour
    {
        string message, product;
        public void Send(string message, string product) { this.message = message; this.product = product; }
        void Update()
        {
            var manager = GameObject.Find("IABAndroidManager");
            if (manager != null) manager.SendMessage(message, product);
            Destroy(gameObject);
        }
    }
}

public class IABAndroidManager : MonoBehaviour
{
    public static event Action<string> purchaseSucceededEvent;
    public static event Action<string> purchaseFailedEvent;
    public void purchaseSucceeded(string productId) => purchaseSucceededEvent?.Invoke(productId);
    public void purchaseFailed(string productId) => purchaseFailedEvent?.Invoke(productId);
}
