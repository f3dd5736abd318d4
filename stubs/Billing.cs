// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo,
// Prime31.Utils). There is no store here and it answers unpaid: a purchase fails a second later, as when the
// player turns the payment down, and the inventory holds only what a test puts into it. Only a test's own call
// completes a purchase (GoogleIABManager.completePurchase). As from the real service, answers come later.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase {
	public string productId;

	public override string ToString() => productId;
}

public class GoogleSkuInfo {
	public string productId;

	public override string ToString() => productId;
}

public static class GoogleIAB {
	/// <summary>What the player owns: empty unless a test puts a purchase in it.</summary>
	public static readonly List<GooglePurchase> inventory = new List<GooglePurchase>();

	public static void init(string publicKey) => Debug.Log("billing: init");

	public static void purchaseProduct(string sku, string developerPayload) {
		Debug.Log("billing: purchaseProduct " + sku);
		Engine.Later(1, () => {
			Debug.Log("billing: " + sku + " unpaid");
			GoogleIABManager.purchaseFailed("unpaid", 1);
		});
	}

	public static void queryInventory(string[] skus) {
		Debug.Log("billing: queryInventory " + string.Join(" ", skus));
		var owned = inventory.Where(p => skus.Contains(p.productId)).ToList();
		Engine.Later(0, () => GoogleIABManager.inventoryFound(owned, new List<GoogleSkuInfo>()));
	}
}

public static class GoogleIABManager {
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void purchaseFailed(string error, int response) => purchaseFailedEvent?.Invoke(error, response);

	internal static void inventoryFound(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) =>
		queryInventorySucceededEvent?.Invoke(purchases, skus);

	/// <summary>For a test alone: the store reports this product as paid.</summary>
	public static void completePurchase(string productId) => purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = productId });
}

namespace Prime31 {
	public static class Utils {
		public static void logObject(object obj) => Debug.Log(obj is IEnumerable items ? "[" + string.Join(", ", items.Cast<object>()) + "]" : obj);
	}
}
