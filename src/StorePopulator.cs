/*
 * Rebuilds the store grid each time Initialize or Refresh runs. Entries made before are destroyed
 * and forgotten. Then each configured IAP product gets a StoreItemPrefab instance under Grid, set
 * up by its StoreItemInitializer.
 */
using System.Collections.Generic;
using UnityEngine;

public class StorePopulator : WindowInitializer
{
    public Transform Grid;

    List<GameObject> items = new List<GameObject>();

    public override void Initialize()
    {
        Refresh();
    }

    public void Refresh()
    {
        foreach (GameObject item in items)
        {
            Destroy(item);
        }
        items.Clear();

        foreach (Product product in AppConfig.Instance.IapProducts)
        {
            // One-time products the player already owns get no entry.
            if (product.IsOneTimePurchase && PlayerSettings.Instance.HasPurchased(product.Sku))
            {
                continue;
            }

            GameObject item = Instantiate(HomePrefabRepository.Instance.StoreItemPrefab) as GameObject;
            item.transform.parent = Grid;
            item.GetComponent<StoreItemInitializer>().Initialize(product);
            items.Add(item);
        }
    }
}
