// Stand-in for the Google Play billing plug-in: a plain substitute that sells nothing. It answers
// unpaid in every run; only a test's own call may set paid. Its answers are raised as events.
using System;

public static class GoogleIAB
{
	/// <summary>Set by tests alone: then every product asked for counts as bought and owned.</summary>
	public static bool paid;

	/// <summary>Raised with the product id when a purchase is made.</summary>
	public static event Action<string> purchaseSucceededEvent;

	/// <summary>Raised once for each owned product that an inventory query asked for.</summary>
	public static event Action<string> queryInventorySucceededEvent;

	public static void init(string publicKey)
	{
		Console.WriteLine("billing started");
	}

	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("billing asked to buy " + sku + (paid ? ": bought" : ": not bought"));
		if (paid) purchaseSucceededEvent?.Invoke(sku);
	}

	public static void queryInventory(string[] skus)
	{
		Console.WriteLine("billing asked what is owned: " + (paid ? string.Join(", ", skus) : "nothing"));
		if (paid) foreach (string sku in skus) queryInventorySucceededEvent?.Invoke(sku);
	}
}
