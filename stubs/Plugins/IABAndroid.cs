// Stand-in for the in-app billing Android plug-in (IABAndroid, IABAndroidManager): no store behind it.
// Billing is answered as supported, every purchase as unpaid; only a test's own call raises purchaseSucceededEvent.
using System;

public static class IABAndroidManager
{
	public static Action<bool> billingSupportedEvent;
	public static Action<string> purchaseSucceededEvent;
	public static Action<string> purchaseCancelledEvent;
	public static Action<string> purchaseFailedEvent;
}

public static class IABAndroid
{
	public static void init(string publicKey) { UnityEngine.Engine.Print("[IAB] init"); }

	public static void startCheckBillingAvailableRequest()
	{
		UnityEngine.Engine.Print("[IAB] billing supported");
		if (IABAndroidManager.billingSupportedEvent != null) IABAndroidManager.billingSupportedEvent(true);
	}

	public static void purchaseProduct(string productId)
	{
		UnityEngine.Engine.Print("[IAB] purchase " + productId + ": not paid");
		if (IABAndroidManager.purchaseFailedEvent != null) IABAndroidManager.purchaseFailedEvent(productId);
	}
}
