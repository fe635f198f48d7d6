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
        PlayerPrefs.SetInt("colpiok", 7);
        Text text = Label<colpiAndatiASegno>();
        Engine.Frame(0.02f);

        text.GetComponent<colpiAndatiASegno>().colpiok++;
        Engine.Frame(0.02f);

        Assert.Equal("Hit: 8", text.text);
        Assert.Equal(8, PlayerPrefs.GetInt("colpiok"));
    }

    [Fact]
    public void WrongShotsAreShownAndSaved()
    {
        PlayerPrefs.SetInt("colpino", 3);
        Text text = Label<colpiSparati>();
        Engine.Frame(0.02f);

        text.GetComponent<colpiSparati>().colpino++;
        Engine.Frame(0.02f);

        Assert.Equal("Wrong Shots: 4", text.text);
        Assert.Equal(4, PlayerPrefs.GetInt("colpino"));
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
