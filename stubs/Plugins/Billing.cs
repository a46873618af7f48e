// Stand-in for the Android in-app billing plugin (IABAndroid and its IABAndroidManager). There is
// no store here: every purchase is answered unpaid. As on the device, the answer comes a frame
// later as a message to the scene object named "IABAndroidManager", whose manager raises it as an
// event; with no such object the answer is lost. A restore answers each product the store keeps
// as a purchase that succeeded: those bought while paid, except the consumable 50 AP.
using System;
using System.Linq;
using UnityEngine;

public static class IABAndroid
{
    // False: the store answers unpaid. Only a test sets it, to check what a paid answer unlocks.
    public static bool paid;

    public static void init(string publicKey) { }

    static string[] kept = new string[0];

    public static void purchaseProduct(string productId)
    {
        if (paid && !productId.EndsWith(".buy50ap") && !kept.Contains(productId)) kept = kept.Append(productId).ToArray();
        Reply(paid ? "purchaseSucceeded" : "purchaseFailed", productId);
    }

    public static void restoreTransactions()
    {
        foreach (var productId in kept) Reply("purchaseSucceeded", productId);
    }

    static void Reply(string message, string productId) =>
        new GameObject("IABAndroid answer").AddComponent<Answer>().Send(message, productId);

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
