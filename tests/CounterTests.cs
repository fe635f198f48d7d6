using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CounterTests : SceneTest
{
    [Fact]
    public void CoinManagerShowsAndSavesTheBalance()
    {
        PlayerPrefs.SetInt("currencyPref", 250);
        Text text = Label<CoinManager>();
        Engine.Frame(0.02f);
        Assert.Equal("coin: 250", text.text);

        CoinManager.coin -= 100;
        Engine.Frame(0.02f);

        Assert.Equal("coin: 150", text.text);
        Assert.Equal(150, PlayerPrefs.GetInt("currencyPref"));
    }

    [Fact]
    public void HitsAreShownAndSaved()
    {
        ShownAndSaved<colpiAndatiASegno>("colpiok", "Hit: 8");
    }

    [Fact]
    public void WrongShotsAreShownAndSaved()
    {
        ShownAndSaved<colpiSparati>("colpino", "Wrong Shots: 8");
    }

    // Each shot counter loads its field from the key of the same name, shows it and saves it.
    void ShownAndSaved<T>(string key, string shown) where T : Component, new()
    {
        PlayerPrefs.SetInt(key, 7);
        Text text = Label<T>();
        Engine.Frame(0.02f);

        typeof(T).GetField(key).SetValue(text.GetComponent<T>(), 8);
        Engine.Frame(0.02f);

        Assert.Equal(shown, text.text);
        Assert.Equal(8, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void EachGameOverIsCountedOnce()
    {
        PlayerPrefs.SetInt("npartite", 4);
        ControllerStats stats = Add<ControllerStats>();
        stats.gameOver = Objects(1, false)[0];
        Engine.Frame(0.02f);

        stats.gameOver.SetActive(true);
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Assert.Equal(5, PlayerPrefs.GetInt("npartite"));

        stats.gameOver.SetActive(false);
        Engine.Frame(0.02f);
        stats.gameOver.SetActive(true);
        Engine.Frame(0.02f);
        Assert.Equal(6, PlayerPrefs.GetInt("npartite"));
    }
}
