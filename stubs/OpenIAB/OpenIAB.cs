// Stand-in for the in-app billing plugin: no billing service; it reports no products and every purchase fails.
using UnityEngine;

namespace OnePF
{
    public static class OpenIAB
    {
        public static void init(Options options)
        {
            Debug.Log("Billing initialized with " + options.storeKeys.Count + " store key(s)");
            OpenIABEventManager.RaiseBillingSupported();
        }

        public static void mapSku(string sku, string storeName, string storeSku)
        {
        }

        public static void queryInventory()
        {
            OpenIABEventManager.RaiseQueryInventorySucceeded(new Inventory());
        }

        public static void purchaseProduct(string sku, string developerPayload)
        {
            OpenIABEventManager.RaisePurchaseFailed("The purchase could not be completed.");
        }
    }
}
