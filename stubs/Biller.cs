// Stand-in for the app store's biller. No store is reached, so it answers unpaid, through the
// listener's own callbacks: OnPurchaseFailed, OnTransactionsRestored(false). Only a test's own call
// sets paid, to get OnPurchaseComplete and OnTransactionsRestored(true).
using UnityEngine;

public static class Biller
{
	public static bool paid;

	public static void Purchase(string sku, GameObject listener) {
		listener.SendMessage(paid ? "OnPurchaseComplete" : "OnPurchaseFailed");
	}

	public static void Restore(GameObject listener) {
		listener.SendMessage("OnTransactionsRestored", paid);
	}
}
