/*
 * Lazily created holder for the latest OpenIAB inventory; until an inventory is set, HasProduct is
 * false and GetPrice returns an empty string.
 */
using OnePF;

public class IapInventory {
	private Inventory inventory;

	private static IapInventory instance;
	public static IapInventory Instance {
		get {
			if(instance == null) {
				instance = new IapInventory();
			}
			return instance;
		}
	}

	/// <summary>
	/// Replaces the whole inventory, and passing null returns to the state with no inventory.
	/// </summary>
	public void UpdateInventory(Inventory inventory) {
		this.inventory = inventory;
	}

	public string GetPrice(string sku) {
		if(HasProduct(sku)) {
			return inventory.GetSkuDetails(sku).Price;
		}
		return string.Empty;
	}

	public bool HasProduct(string sku) {
		return inventory != null && inventory.HasDetails(sku);
	}

	public bool HasInventory {
		get { return inventory != null; }
	}
}
