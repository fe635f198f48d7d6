using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and PlayerPrefs are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test lays its own scene, as the editor would, on a fresh engine and empty PlayerPrefs.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    protected static T Add<T>(string name = "obj") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static GameObject[] Objects(int count, bool active)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            GameObject o = new GameObject("obj" + i);
            o.SetActive(active);
            return o;
        }).ToArray();
    }

    protected static Button[] Buttons(int count)
    {
        return Enumerable.Range(0, count).Select(i => Add<Button>("button" + i)).ToArray();
    }

    /// <summary>A Text with the script that writes it on the same object.</summary>
    protected static Text Label<T>() where T : Component, new()
    {
        GameObject o = new GameObject(typeof(T).Name);
        o.AddComponent<T>();
        return o.AddComponent<Text>();
    }
}
