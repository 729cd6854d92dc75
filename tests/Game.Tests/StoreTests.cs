/*
 * Opens the store from the main menu and buys items by tapping grid entries by title. Items runs a
 * frame so the grid is built or rebuilt, then returns its item initializers. Buy selects the
 * single item whose title matches exactly, and Single throws if none or several match. Billing
 * inventory is set by hand through IapInventory and cleared after use. Products come from the
 * default config or from a cached config stored before loading.
 */
using System.Linq;
using OnePF;
using SimpleJSON;
using UnityEngine;
using Xunit;

public class StoreTests : HomeTest
{
    static StoreItemInitializer[] Items()
    {
        Host.Frame(STEP);
        return Find(WINDOWS + "StoreWindow/Grid").GetComponentsInChildren<StoreItemInitializer>();
    }

    static void Buy(string title)
    {
        Items().Single(item => item.TitleLabel.text == title).SendMessage("OnSelect", true);
    }

    static void LoadStore()
    {
        LoadHomeWithRewardTaken();
        Select(MAIN + "StoreButton");
    }

    [Fact]
    public void TheStoreListsTheConfigsProductsWithTheirPrices()
    {
        // The owned Valkyrie is left out of the list; items without an inventory entry show an
        // empty price.
        PlayerSettings.Instance.PurchaseProduct("outfit_valkyrie");
        IapInventory.Instance.UpdateInventory(new Inventory(new SkuDetails("gems_pile", "$0.99")));
        LoadStore();
        StoreItemInitializer[] items = Items();
        // The items are read before the inventory is cleared, so their labels already hold the
        // prices.
        IapInventory.Instance.UpdateInventory(null);

        Assert.Equal(new[] { "PILE OF GEMS", "BAG OF GEMS", "REMOVE ADS", "POINTS BOOST", "DAMIEN" }, items.Select(item => item.TitleLabel.text));
        Assert.Equal(new[] { "$0.99", "", "", "50", "300" }, items.Select(item => item.PriceLabel.text));
        Assert.Equal("1000 UNLOCK POINTS", items[3].SubtitleLabel.text);
    }

    [Fact]
    public void BuyingWithGemsSpendsThemAndRewardsOrSaysThereAreTooFew()
    {
        // 200 gems exactly cover the Valkyrie, leaving 0, so the points boost gets the
        // not-enough-gems dialog and adds no points.
        PlayerSettings.Instance.AwardGems(200);
        LoadStore();

        Buy("VALKYRIE");
        Assert.Equal(0, PlayerSettings.Instance.Gems);
        Assert.True(PlayerSettings.Instance.HasUnlockedOutfit("Valkyrie"));
        Assert.Equal("0", Text("HomeUI/StatusBar/Gems"));
        Assert.DoesNotContain(Items(), item => item.TitleLabel.text == "VALKYRIE");

        Buy("POINTS BOOST");
        Assert.Equal("NOT ENOUGH GEMS\nEARN MORE OR\nPURCHASE SOME", Text(DIALOG));
        Assert.Equal(0, PlayerSettings.Instance.CumulativeScore);
    }

    [Fact]
    public void ARealMoneyPurchaseGoesToBillingOnlyForAProductItHas()
    {
        LoadStore();

        // Without an inventory the purchase stops with a retry message; with the product stocked
        // it reaches billing, which fails here and awards no gems.
        Buy("PILE OF GEMS");
        Assert.Equal("Can't retrieve this product at this time.  Please try again later.", Text(DIALOG));

        IapInventory.Instance.UpdateInventory(new Inventory(new SkuDetails("gems_pile", "$0.99")));
        Buy("PILE OF GEMS");
        IapInventory.Instance.UpdateInventory(null);
        Assert.Equal("The purchase could not be completed.", Text(DIALOG));
        Assert.Equal(0, PlayerSettings.Instance.Gems);
    }

    [Fact]
    public void EachRewardTypeGivesItsReward()
    {
        // Single quotes become double quotes before caching; each product has a different reward
        // type.
        PlayerPrefs.SetString(AppConfigCache.KEY, ("{'products': ["
            + "{'currencyType': 'Gems', 'rewardType': 'PurchaseGems', 'title': 'GEMS', 'sku': 'g', 'gemsAwarded': 100},"
            + "{'currencyType': 'Gems', 'rewardType': 'RemoveAds', 'title': 'ADS', 'sku': 'a'},"
            + "{'currencyType': 'Gems', 'rewardType': 'BoostPoints', 'title': 'BOOST', 'sku': 'b', 'unlockPointsAwarded': 700},"
            + "{'currencyType': 'Gems', 'rewardType': 'UnlockOutfit', 'title': 'OUTFIT', 'sku': 'o', 'characterName': 'Wizard'}]}").Replace('\'', '"'));
        LoadStore();

        // Buying gems also disables ads, so the flag is reset before the remove-ads product shows
        // its own effect.
        Buy("GEMS");
        Assert.Equal(100, PlayerSettings.Instance.Gems);
        Assert.True(PlayerSettings.Instance.IsAdsDisabled);
        PlayerSettings.Instance.IsAdsDisabled = false;
        Buy("ADS");
        Assert.True(PlayerSettings.Instance.IsAdsDisabled);
        Buy("BOOST");
        Assert.Equal(700, PlayerSettings.Instance.CumulativeScore);
        Buy("OUTFIT");
        Assert.True(PlayerSettings.Instance.HasUnlockedOutfit("Wizard"));
    }

    [Fact]
    public void SpendingGemsTakesThemOnlyWhenTheBalanceCoversTheCost()
    {
        // Spending 31 against a balance of 30 calls only the failure callback and takes nothing;
        // 30 against 30 completes and leaves 0.
        int completed = 0, failed = 0;
        PlayerSettings.Instance.AwardGems(30);

        PlayerSettings.Instance.SpendGems(31, () => completed++, () => failed++);
        Assert.Equal((30, 0, 1), (PlayerSettings.Instance.Gems, completed, failed));
        PlayerSettings.Instance.SpendGems(30, () => completed++, () => failed++);
        Assert.Equal((0, 1, 1), (PlayerSettings.Instance.Gems, completed, failed));
    }

    [Fact]
    public void AProductMissingMostKeysReadsEmptyZeroAndFalse()
    {
        // Only the currency and reward types are given; every other field reads as empty, zero or
        // false.
        Product product = new Product(JSON.Parse("{\"currencyType\": \"Gems\", \"rewardType\": \"BoostPoints\"}"));

        Assert.Equal((CurrencyType.Gems, RewardType.BoostPoints), (product.CurrencyType, product.RewardType));
        Assert.Equal(("", "", "", 0, 0, false), (product.Sku, product.Title, product.CharacterName, product.GemCost, product.GemsAwarded, product.IsOneTimePurchase));
        Assert.False(product.IsIap || product.HasStoreAtlasSprite || product.HasCharacterAtlasSprite);
    }
}
