/*
 * Connects OpenIAB billing events to the game. Once billing is supported, it queries the inventory
 * and passes the result to IapInventory. A successful purchase is matched by sku to a configured
 * product and handed to PurchaseCompleter. A failure message is shown in a dialog.
 */
using OnePF;
using UnityEngine;

public class StoreEventController : MonoBehaviour
{
    public void Initialize()
    {
        OpenIABEventManager.billingSupportedEvent += OnBillingSupported;
        OpenIABEventManager.queryInventorySucceededEvent += OnQueryInventorySucceeded;
        OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceeded;
        OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailed;
    }

    /// <summary>
    /// Unsubscribing from these static events stops them calling this controller after it is
    /// destroyed.
    /// </summary>
    void OnDestroy()
    {
        OpenIABEventManager.billingSupportedEvent -= OnBillingSupported;
        OpenIABEventManager.queryInventorySucceededEvent -= OnQueryInventorySucceeded;
        OpenIABEventManager.purchaseSucceededEvent -= OnPurchaseSucceeded;
        OpenIABEventManager.purchaseFailedEvent -= OnPurchaseFailed;
    }

    void OnBillingSupported()
    {
        OpenIAB.queryInventory();
    }

    void OnQueryInventorySucceeded(Inventory inventory)
    {
        IapInventory.Instance.UpdateInventory(inventory);
    }

    void OnPurchaseSucceeded(Purchase purchase)
    {
        PurchaseCompleter.Instance.Purchase(AppConfig.Instance.ProductWithSku(purchase.Sku));
    }

    void OnPurchaseFailed(string message)
    {
        DialogDisplayer.Instance.Display(message);
    }
}
