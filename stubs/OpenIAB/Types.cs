// Stand-in for the in-app billing plugin's data types: options, store names, inventory, product details, purchase.
using System.Collections.Generic;

namespace OnePF
{
    public class Options
    {
        public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
    }

    public static class OpenIAB_iOS
    {
        public const string STORE = "appstore";
    }

    public static class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }

    public class SkuDetails
    {
        public string Sku;
        public string Price;

        public SkuDetails(string sku, string price)
        {
            Sku = sku;
            Price = price;
        }
    }

    public class Purchase
    {
        public string Sku;
    }

    public class Inventory
    {
        readonly Dictionary<string, SkuDetails> details = new Dictionary<string, SkuDetails>();

        /// <summary>
        /// Filled here from the given details, not parsed from the store's JSON reply as in the
        /// plugin; a repeated SKU keeps the last one.
        /// </summary>
        public Inventory(params SkuDetails[] skuDetails)
        {
            foreach (SkuDetails d in skuDetails)
            {
                details[d.Sku] = d;
            }
        }

        public SkuDetails GetSkuDetails(string sku)
        {
            SkuDetails d;
            details.TryGetValue(sku, out d);
            return d;
        }

        public bool HasDetails(string sku)
        {
            return details.ContainsKey(sku);
        }
    }
}
