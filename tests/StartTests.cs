/*
 * Checks that the loading scene switches to MainMenu on its twelfth frame and not before.
 */
using UnityEngine;
using static UnityEngine.EngineHost;
using Xunit;

namespace GameTests;

public class StartTests : SceneTest
{
    [Fact]
    public void FirstSceneOpensTheMainMenuOnceItsAnimationHasRun()
    {
        Add<MASHStartLoading>("Loading");
        Frames(11);
        Assert.NotEqual("MainMenu", Scene);
        Frames(1);
        Assert.Equal("MainMenu", Scene);
    }
}
