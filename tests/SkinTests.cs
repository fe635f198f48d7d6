using System.Linq;
using UnityEngine;
using Xunit;

public class SkinTests : SceneTest
{
    ChangeChar choice;
    GameObject[] models;

    void Scene()
    {
        choice = Add<ChangeChar>("skins");
        choice.Bloccato = Objects(11, true);
        choice.Info = Objects(12, false);
        models = Objects(12, true);
        (choice.char1, choice.char2, choice.char3, choice.char4, choice.char5, choice.char6) = (models[0], models[1], models[2], models[3], models[4], models[5]);
        (choice.char7, choice.char8, choice.char9, choice.char10, choice.char11, choice.char12) = (models[6], models[7], models[8], models[9], models[10], models[11]);
        var b = Buttons(12);
        (choice.btn1, choice.btn2, choice.btn3, choice.btn4, choice.btn5, choice.btn6) = (b[0], b[1], b[2], b[3], b[4], b[5]);
        (choice.btn7, choice.btn8, choice.btn9, choice.btn10, choice.btn11, choice.btn12) = (b[6], b[7], b[8], b[9], b[10], b[11]);
        Engine.Frame(0.02f);
    }

    int[] Shown(GameObject[] objects)
    {
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }

    [Fact]
    public void UnlockedSkinIsSelectedAndLockedOneOnlyShowsItsHint()
    {
        PlayerPrefs.SetInt("500", 1);
        Scene();
        Assert.Equal(new[] { 0, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, Shown(choice.Bloccato));

        choice.btn3.onClick.Invoke();
        Assert.Equal(2, ChangeChar.nSkin);
        Assert.Equal(new[] { 2 }, Shown(models));

        choice.btn2.onClick.Invoke();
        Assert.Equal(2, ChangeChar.nSkin);
        Assert.Equal(new[] { 2 }, Shown(models));
        Assert.Equal(new[] { 0 }, Shown(choice.Info));

        choice.btn3.onClick.Invoke();
        Assert.Empty(Shown(choice.Info));
    }

    [Fact]
    public void TenthSkinNeedsAllThreePurchasesForPadlockAndButtonAlike()
    {
        PlayerPrefs.SetInt("survival", 1);
        PlayerPrefs.SetInt("newmap", 1);
        Scene();
        choice.btn10.onClick.Invoke();
        Assert.True(choice.Bloccato[8].activeSelf);
        Assert.Equal(0, ChangeChar.nSkin);
        Assert.Equal(new[] { 8 }, Shown(choice.Info));

        PlayerPrefs.SetInt("upgrade", 1);
        Engine.Frame(0.02f);
        choice.btn10.onClick.Invoke();
        Assert.False(choice.Bloccato[8].activeSelf);
        Assert.Equal(9, ChangeChar.nSkin);
    }

    [Fact]
    public void ModelWearsTheChosenSkinsMaterial()
    {
        GameObject player = new GameObject("player");
        SkinnedMeshRenderer renderer = player.AddComponent<SkinnedMeshRenderer>();
        ChangeSkin skin = player.AddComponent<ChangeSkin>();
        Material[] m = Enumerable.Range(0, 12).Select(i => new Material { name = "skin" + i }).ToArray();
        (skin.TextureNormal, skin.Texture1, skin.Texture2, skin.Texture3, skin.Texture4, skin.Texture5) = (m[0], m[1], m[2], m[3], m[4], m[5]);
        (skin.Texture6, skin.Texture7, skin.Texture8, skin.Texture9, skin.Texture10, skin.Texture11) = (m[6], m[7], m[8], m[9], m[10], m[11]);
        ChangeChar.nSkin = 7;

        Engine.Frame(0.02f);

        Assert.Same(m[7], renderer.material);
    }
}
