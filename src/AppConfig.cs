/*
 * Builds the app's configuration from JSON. It prefers text cached in PlayerPrefs and falls back
 * to the bundled DefaultConfig resource. The parsed values are reward settings, purchasable
 * products and scheduled notifications. Instance reads the text on every access, so text saved
 * through AppConfigCache takes effect on the next access without a restart.
 */
using System.Linq;
using SimpleJSON;
using UnityEngine;

public class AppConfig
{
    private const string DEFAULT_CONFIG = "DefaultConfig";

    private static AppConfig instance;
    private static string instanceText;

    public static AppConfig Instance
    {
        get
        {
            string text = ConfigText;
            // Parses on first access or when the text differs from the text last parsed; otherwise
            // the same object is returned.
            if (instance == null || text != instanceText)
            {
                instance = new AppConfig(JSON.Parse(text));
                instanceText = text;
            }

            return instance;
        }
    }

    static string ConfigText
    {
        get
        {
            if (PlayerPrefs.HasKey(AppConfigCache.KEY))
            {
                return PlayerPrefs.GetString(AppConfigCache.KEY);
            }

            return Resources.Load<TextAsset>(DEFAULT_CONFIG).text;
        }
    }

    public string DailyRewardText;
    public int FirstGemRewardAmount;
    public int DailyGemRewardAmount;
    public Product[] IapProducts;
    public ScheduledNotification[] ScheduledNotifications;

    AppConfig(JSONNode node)
    {
        DailyRewardText = node["dailyRewardText"].Value;
        FirstGemRewardAmount = node["firstGemRewardAmount"].AsInt;
        DailyGemRewardAmount = node["dailyGemRewardAmount"].AsInt;

        JSONNode products = node["products"];
        IapProducts = new Product[products.Count];
        for (int i = 0; i < products.Count; i++)
        {
            IapProducts[i] = new Product(products[i]);
        }

        JSONNode notifications = node["scheduledNotifications"];
        ScheduledNotifications = new ScheduledNotification[notifications.Count];
        for (int i = 0; i < notifications.Count; i++)
        {
            ScheduledNotifications[i] = new ScheduledNotification(notifications[i]);
        }
    }

    public Product ProductWithSku(string sku)
    {
        // First throws InvalidOperationException when no product has this sku.
        return IapProducts.First(product => product.Sku == sku);
    }
}
