// Stand-in for the OpenIAB billing store: there is no store here, so every purchase fails "unpaid".
// Only a test sets paid, and then the store answers success with the product id.
using System;

public static class OpenIAB
{
	public static bool paid;

	public static void purchaseProduct(string sku, Action<string> succeeded, Action<string> failed)
	{
		if (paid)
		{
			succeeded(sku);
		}
		else
		{
			failed("unpaid");
		}
	}
}
