// Stand-in for the in-app billing plugin's events; they are raised synchronously by the OpenIAB calls.
using System;

namespace OnePF
{
    public static class OpenIABEventManager
    {
        public static event Action billingSupportedEvent;
        public static event Action<Inventory> queryInventorySucceededEvent;
        /// <summary>
        /// Never raised in this stub; the real plugin raises it when a purchase completes.
        /// </summary>
        public static event Action<Purchase> purchaseSucceededEvent;
        public static event Action<string> purchaseFailedEvent;

        internal static void RaiseBillingSupported()
        {
            if (billingSupportedEvent != null)
            {
                billingSupportedEvent();
            }
        }

        internal static void RaiseQueryInventorySucceeded(Inventory inventory)
        {
            if (queryInventorySucceededEvent != null)
            {
                queryInventorySucceededEvent(inventory);
            }
        }

        internal static void RaisePurchaseFailed(string message)
        {
            if (purchaseFailedEvent != null)
            {
                purchaseFailedEvent(message);
            }
        }
    }
}
