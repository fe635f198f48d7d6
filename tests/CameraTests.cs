using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CameraTests : SceneTest
{
    [Fact]
    public void CameraMovesTenPercentTowardTargetPlusOffsetEachStep()
    {
        CameraFollow follow = Add<CameraFollow>("camera");
        follow.camera1 = follow.gameObject;
        follow.transform.position = new Vector3(0, 10, -10);
        follow.target = new GameObject("player").transform;
        Engine.Frame(0.02f);

        follow.target.position = new Vector3(10, 0, 0);
        Engine.Frame(0.02f);

        Vector3 position = follow.transform.position;
        Assert.Equal(1f, position.x, 4);
        Assert.Equal(10f, position.y, 4);
        Assert.Equal(-10f, position.z, 4);
    }

    [Fact]
    public void ChangeSwitchesToFirstPersonAndBack()
    {
        Switches(Add<ChangeCamera>(), () => ChangeCamera.ONFps);
    }

    [Fact]
    public void InfernoChangeSwitchesToFirstPersonAndBack()
    {
        Switches(Add<ChangeCameraInferno>(), () => ChangeCameraInferno.ONFps);
    }

    // Both switches have the same fields, each with its own ONFps.
    void Switches(dynamic change, Func<bool> onFps)
    {
        change.Change = Add<Button>();
        change.CameraNorm = new GameObject("norm");
        change.CameraFPS = new GameObject("fps");
        change.wall = Objects(1, false)[0];
        Engine.Frame(0.02f);

        change.Change.onClick.Invoke();
        Assert.True(onFps());
        Assert.False(change.CameraNorm.activeSelf);
        Assert.True(change.CameraFPS.activeSelf && change.wall.activeSelf);

        change.Change.onClick.Invoke();
        Assert.False(onFps());
        Assert.True(change.CameraNorm.activeSelf);
        Assert.False(change.CameraFPS.activeSelf);
    }
}
