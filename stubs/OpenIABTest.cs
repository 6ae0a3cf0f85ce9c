// Stand-in for the store billing (OpenIAB), which can't be had here: it answers unpaid; only a test's own call sets paid.
public class OpenIABTest {
	internal static OpenIABTest instance = new OpenIABTest();
	internal static bool paid;
	
	internal void PurchaseProduct(string productIdentifier){
		if(paid)
			InAppController.instance.OnPurchaseSuccessful(productIdentifier, string.Empty, 1);
		else
			InAppController.instance.OnPurchaseFailed("unpaid: " + productIdentifier);
	}
}
