/*
 * Sets up OpenIAB purchasing. Each product's shared SKU is mapped to its iOS and Google Play SKUs
 * once per app run, guarded by a static flag. The store is initialized with the Google Play key
 * only while the inventory reports that it has none.
 */
using UnityEngine;

public class OpenIabInitializer : MonoBehaviour
{
	string GOOGLE_PLAY_PUBLIC_KEY = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	
	Product[] Products {
		get { return AppConfig.Instance.IapProducts; }
	}

	static bool HasRegisteredSkus = false;

	public void Initialize()
	{
        if (!HasRegisteredSkus) {
            InitSkus();
        }

        // If an inventory already exists, the store is not initialized again.
        if (!IapInventory.Instance.HasInventory) {
            Debug.Log("Initializing store");
            InitializeOpenIab();
        }
    }

    void InitSkus()
    {
        foreach (var product in Products) {
			Debug.Log("Registering product:" + product.AndroidGooglePlaySku);
		    OnePF.OpenIAB.mapSku(product.Sku, OnePF.OpenIAB_iOS.STORE, product.IosSku);
		    OnePF.OpenIAB.mapSku(product.Sku, OnePF.OpenIAB_Android.STORE_GOOGLE, product.AndroidGooglePlaySku);
		}

		// The static flag keeps its value across scene loads, so later Initialize calls skip the
		// mapping.
		HasRegisteredSkus = true;
    }

	void InitializeOpenIab()
	{
		Debug.Log("Initializing OpenIAB");
		var options = new OnePF.Options();
		options.storeKeys.Add(OnePF.OpenIAB_Android.STORE_GOOGLE, GOOGLE_PLAY_PUBLIC_KEY);
		OnePF.OpenIAB.init(options);
	}
}
