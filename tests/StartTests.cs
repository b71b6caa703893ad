using UnityEngine;
using Xunit;

namespace GameTests
{
    public class StartTests : SceneTest
    {
        [Fact]
        public void FirstSceneOpensTheMainMenuOnceItsAnimationHasRun()
        {
            new GameObject("Loading").AddComponent<MASHStartLoading>();
            EngineHost.Frames(11);
            Assert.NotEqual("MainMenu", EngineHost.Scene);
            EngineHost.Frames(1);
            Assert.Equal("MainMenu", EngineHost.Scene);
        }
    }
}
