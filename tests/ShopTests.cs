using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    ShopManagerSurv shop;
    PlayerHealth health;

    // The survival shop with the coin counter; the map and mode switches start hidden.
    void Scene(int coins)
    {
        PlayerPrefs.SetInt("currencyPref", coins);
        Label<CoinManager>();
        shop = Add<ShopManagerSurv>("shop");
        shop.player = new GameObject("player");
        health = shop.player.AddComponent<PlayerHealthSurv>();
        var b = Buttons(10);
        (shop.Upgrade, shop.Health, shop.Granata, shop.fullHealth, shop.newMap) = (b[0], b[1], b[2], b[3], b[4]);
        (shop.survivalMod, shop.ChangeMap, shop.ChangeMod, shop.Nocoin, shop.granataUsata) = (b[5], b[6], b[7], b[8], b[9]);
        shop.ChangeMap.gameObject.SetActive(false);
        shop.ChangeMod.gameObject.SetActive(false);
        GameObject[] o = Objects(3, false);
        (shop.nocoin, shop.mappaNormale, shop.mappaInferno) = (o[0], o[1], o[2]);
        Engine.Frame(0.02f);
    }

    [Fact]
    public void ItemsAreBoughtForTheirPriceAndSaved()
    {
        Scene(2400);
        shop.Upgrade.onClick.Invoke();
        shop.Health.onClick.Invoke();
        shop.Granata.onClick.Invoke();
        shop.Granata.onClick.Invoke();
        Assert.Equal(200, CoinManager.coin);
        Assert.Equal(2, shop.ngranate);
        Assert.False(shop.Upgrade.gameObject.activeSelf || shop.Health.gameObject.activeSelf);

        shop.granataUsata.onClick.Invoke();
        Assert.Equal(1, PlayerPrefs.GetInt("granate"));
        shop.granataUsata.onClick.Invoke();
        shop.granataUsata.onClick.Invoke();
        Assert.Equal(0, shop.ngranate);

        health.TakeDamage(70);
        shop.fullHealth.onClick.Invoke();
        Assert.Equal(100, health.currentHealth);
        Assert.Equal(100, CoinManager.coin);

        Engine.Frame(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("upgrade"));
        Assert.Equal(1, PlayerPrefs.GetInt("health"));
        Assert.Equal(100, PlayerPrefs.GetInt("currencyPref"));
    }

    [Fact]
    public void NewMapAndSurvivalModeUnlockTheirSwitches()
    {
        Scene(10000);
        Assert.True(shop.mappaNormale.activeSelf);

        shop.newMap.onClick.Invoke();
        Assert.True(shop.mappaInferno.activeSelf && shop.ChangeMap.gameObject.activeSelf);
        Assert.False(shop.mappaNormale.activeSelf || shop.newMap.gameObject.activeSelf);
        shop.ChangeMap.onClick.Invoke();
        Assert.True(shop.mappaNormale.activeSelf);
        Assert.False(shop.mappaInferno.activeSelf);

        shop.survivalMod.onClick.Invoke();
        Assert.Equal(0, CoinManager.coin);
        Assert.True(shop.ChangeMod.gameObject.activeSelf);
        shop.ChangeMod.onClick.Invoke();
        Assert.Equal("ZombieBunny", Application.loadedLevelName);

        Engine.Frame(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("newmap"));
        Assert.Equal(1, PlayerPrefs.GetInt("survival"));
    }

    [Fact]
    public void TooFewCoinsShowsTheNoticeAndBuysNothing()
    {
        Scene(999);
        shop.Upgrade.onClick.Invoke();
        shop.newMap.onClick.Invoke();
        Assert.True(shop.nocoin.activeSelf);
        Assert.Equal(999, CoinManager.coin);
        Assert.True(shop.Upgrade.gameObject.activeSelf);
        Assert.True(shop.mappaNormale.activeSelf);

        shop.Nocoin.onClick.Invoke();
        Assert.False(shop.nocoin.activeSelf);
    }

    [Fact]
    public void FullHealNeitherRevivesNorChargesADeadPlayer()
    {
        Scene(100);
        health.TakeDamage(100);
        shop.fullHealth.onClick.Invoke();
        Assert.Equal(0, health.currentHealth);
        Assert.Equal(100, CoinManager.coin);
    }

    [Fact]
    public void ItemsBoughtInAnEarlierSessionStayHidden()
    {
        PlayerPrefs.SetInt("upgrade", 1);
        PlayerPrefs.SetInt("newmap", 1);
        Scene(0);
        Assert.False(shop.Upgrade.gameObject.activeSelf || shop.newMap.gameObject.activeSelf);
        Assert.True(shop.ChangeMap.gameObject.activeSelf);
        Assert.True(shop.Health.gameObject.activeSelf);
    }
}
