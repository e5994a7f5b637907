/*
 * Sends a purchase to OpenIAB and hands the outcome to InAppController's success or failure
 * handler.
 */
using UnityEngine;

public class OpenIABTest : MonoBehaviour
{
	internal static OpenIABTest instance;

	void Awake()
	{
		instance=this;
	}

	internal void PurchaseProduct(string productIdentifier)
	{
		// InAppController.instance is read when the purchase starts, so it must already be set by
		// then.
		OpenIAB.purchaseProduct(productIdentifier, OnPurchaseSucceeded, InAppController.instance.OnPurchaseFailed);
	}

	void OnPurchaseSucceeded(string productIdentifier)
	{
		InAppController.instance.OnPurchaseSuccessful(productIdentifier, string.Empty, 1);
	}
}
