using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementTests : SceneTest
{
    AchiManage achi;

    // The coin counter and the achievements screen, with every marker off.
    void Scene()
    {
        Label<CoinManager>();
        achi = Add<AchiManage>("achievements");
        achi.ok = Objects(16, false);
        achi.Share = Add<Button>("share");
        achi.Commenta = Add<Button>("commenta");
    }

    [Fact]
    public void ReachedGoalGrantsCoinsOnceAndTurnsItsMarkerOn()
    {
        PlayerPrefs.SetInt("currencyPref", 50);
        PlayerPrefs.SetInt("npartite", 10);
        Scene();
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);

        Assert.Equal(150, PlayerPrefs.GetInt("currencyPref"));
        Assert.True(achi.ok[0].activeSelf);
        Assert.False(achi.ok[10].activeSelf);

        // The scene is loaded again, its markers off: the grant is not paid twice.
        Engine.Reset();
        Scene();
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Assert.Equal(150, PlayerPrefs.GetInt("currencyPref"));
        Assert.True(achi.ok[0].activeSelf);
    }

    [Fact]
    public void ShareAndCommentaEachGrantTheirOwnAchievementOnce()
    {
        Scene();
        Engine.Frame(0.02f);

        achi.Share.onClick.Invoke();
        Engine.Frame(0.02f);
        Assert.Equal(100, CoinManager.coin);
        Assert.True(achi.ok[12].activeSelf);
        Assert.False(achi.ok[3].activeSelf);

        achi.Commenta.onClick.Invoke();
        Engine.Frame(0.02f);
        Assert.Equal(200, CoinManager.coin);
        Assert.True(achi.ok[3].activeSelf);

        achi.Share.onClick.Invoke();
        achi.Commenta.onClick.Invoke();
        Engine.Frame(0.02f);
        Assert.Equal(200, CoinManager.coin);
    }

    [Fact]
    public void BackHidesTheAchievementsScreen()
    {
        Achievements screen = Add<Achievements>();
        screen.back = Add<Button>();
        screen.scenaAchi = new GameObject("scenaAchi");
        Engine.Frame(0.02f);

        screen.back.onClick.Invoke();

        Assert.False(screen.scenaAchi.activeSelf);
    }
}
