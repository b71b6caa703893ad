/*
 * Checks small standalone behaviours: pooling, a singleton kept across a scene load, three
 * frame-rate labels, effect helpers, keyboard control of the rain effect and a one-per-object
 * component. Each test builds objects through the SceneTest helpers, then drives frames, key
 * presses or messages through EngineHost and inspects what is left. Reset between sections empties
 * the scene, so each label or object count belongs to its own section.
 */
using System.Linq;
using Unity.Entities;
using Unity.Transforms;
using UnityEngine;
using static UnityEngine.EngineHost;
using UnityEngine.SceneManagement;
using Xunit;

namespace GameTests;

public class MiscTests : SceneTest
{
    [Fact]
    public void PoolReusesOneInstanceAndTakesADoubleReleaseOnce()
    {
        Test test = Add<Test>("PoolTest");
        Frames(3);
        Assert.Equal(2, All<Transform>().Count(t => t.name == "New Game Object"));
        SAL.Pooling pool = test.GetComponent<SAL.Pooling>();
        GameObject pooled = pool.CreateObject(Vector3.back);
        // The first object stays active, so the next call must hand back a different one.
        Assert.True(pooled.activeSelf && pooled != pool.CreateObject(Vector3.back));
    }

    [Fact]
    public void SingletonKeepsTheFirstInstanceAcrossScenes()
    {
        GameObject scene = Inactive("First");
        // Added first, so its Awake reads Instance before the singleton's own Awake runs; the
        // first component must still remain the Instance.
        scene.AddComponent<SingletonReader>();
        UnitySingleton first = scene.AddComponent<UnitySingleton>();
        scene.SetActive(true);
        GameObject copy = new GameObject("Copy");
        copy.AddComponent<UnitySingleton>();
        // Unity's equality reports a destroyed object as null, so this asserts that the duplicate
        // was destroyed.
        Assert.True(copy == null);
        SceneManager.LoadScene("Next");
        Frame();
        Assert.True(first != null && first == UnitySingleton.Instance);

        // With no instance left, reading Instance must create one on an object named
        // UnitySingleton.
        Reset();
        Assert.Equal("UnitySingleton", UnitySingleton.Instance.name);
        Assert.Same(UnitySingleton.Instance, GameObject.Find("UnitySingleton").GetComponent<UnitySingleton>());
    }

    [Fact]
    public void FrameRateLabelsShowTheRateItsColourAndPause()
    {
        Add<FPSDisplay>("Fps");
        // Frames of 0.02 s give 20.0 ms and 1 / 0.02 = 50 fps.
        Frames(100, 0.02f);
        Assert.Equal("20.0 ms (50 fps)", Labels.Single().text);

        Reset();
        FSPDisplay display = Add<FSPDisplay>("Fsp");
        // Frame times of 0.2, 0.05 and 0.01 s map to red, yellow and green.
        foreach (var (frame, colour) in new[] { (0.2f, new Color(1, 0, 0, 1)), (0.05f, new Color(1, 0.92f, 0.016f, 1)), (0.01f, new Color(0, 1, 0, 1)) })
        {
            display.deltaTime = frame;
            Frame(frame);
            Assert.Equal(colour, Labels.Single().color);
        }
        Time.timeScale = 0;
        Frame();
        Assert.Equal(0, Labels.Single().color.a);

        Reset();
        Add<Fps>("Fps");
        Frames(6, 0.02f);
        Assert.Equal("FPS :50", Labels.Single().text);
        // A time scale of 0.5, not only zero, must show Pause.
        Time.timeScale = 0.5f;
        Frames(60, 0.02f);
        Assert.Equal("Pause", Labels.Single().text);
    }

    [Fact]
    public void EffectsDestroyToggleHideTurnAndSnap()
    {
        GameObject holder = new GameObject("Explosion");
        holder.AddComponent<CFX_AutodestructWhenNoChildren>();
        GameObject spark = new GameObject("Spark");
        spark.transform.SetParent(holder.transform);
        // The holder is given a frame with a child; once its only child is gone, the holder must
        // destroy itself.
        Frame();
        Object.Destroy(spark);
        Frame();
        Assert.True(holder == null);

        Renderer renderer = Add<MeshRenderer>("Clickable");
        renderer.gameObject.AddComponent<DisableRendererOnMouseDown>();
        renderer.gameObject.SendMessage("OnMouseDown");
        Assert.False(renderer.enabled);
        renderer.gameObject.SendMessage("OnMouseDown");
        Assert.True(renderer.enabled);

        HideObject hide = Add<HideObject>("Hint");
        hide.Hide();
        Assert.False(hide.gameObject.activeSelf);

        RotationHandler wheel = Add<RotationHandler>("Wheel");
        // AssertTurnedTo compares quaternions by absolute dot product, so a rotation and its
        // negation both count as 50 degrees about z.
        Frames(10);
        AssertTurnedTo(new Vector3(0, 0, 50), wheel.transform.rotation);

        EditModeGridSnap snap = Add<EditModeGridSnap>("Tile");
        snap.transform.localPosition = new Vector3(1.3f, 0.2f, -0.74f);
        Frame();
        Assert.Equal(new Vector3(1.3f, 0.2f, -0.74f), snap.transform.localPosition);
        // Snapping happens only outside play mode; then each axis goes to the nearest multiple of
        // 0.5, so 1.3 becomes 1.5, 0.2 becomes 0 and -0.74 becomes -0.5.
        Application.isPlaying = false;
        Frame();
        Assert.Equal(new Vector3(1.5f, 0, -0.5f), snap.transform.localPosition);
    }

    [Fact]
    public void LiquidumKeysSetTheEffectAndEscapePauses()
    {
        Liquidum rain = Add<Liquidum>("Liquidum");
        LiquidumUsage usage = Add<LiquidumUsage>("Usage");
        usage.myWeatherEvent = rain.gameObject.AddComponent<Liquidum_AutomaticWeatherEvents>();
        Frame();
        // This local function hides the statically imported Press, so its body must qualify the
        // call or it would call itself.
        void Press(KeyCode key)
        {
            EngineHost.Press(key);
            Frame();
        }
        Press(KeyCode.Alpha4);
        Assert.Equal("Up", rain.LastSplash);
        Press(KeyCode.Alpha7);
        Assert.True(rain.SplashColor.Equals(new Color(0.2f, 0.2f, 0.2f, 0.5f)) && rain.SplashDistortion == 5);
        Press(KeyCode.C);
        Assert.True(rain.ClearAllDropsImmediately && !rain.Emit);
        Press(KeyCode.V);
        Assert.True(rain.Emit && rain.DropsColor.Equals(new Color(1, 0, 0, 1)));
        Press(KeyCode.H);
        Assert.False(rain.RainEmit);
        Press(KeyCode.Y);
        Assert.True(rain.ThunderEmitNow && rain.ThundersDistance == 2);
        Press(KeyCode.N);
        Press(KeyCode.E);
        Assert.True(rain.FadeInAdditionalDistortionNow && rain.WeatherEvent == usage.myWeatherEvent);
        // No labels are drawn while the debug area is off.
        Assert.Empty(Labels);

        usage.showDebugArea = true;
        // The first Escape stops time and shows the paused label and key hints; the second sets
        // the time scale back to 1.
        Press(KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains((" /PAUSED/ ", Color.white), Labels);
        Assert.Contains(("Press U Key to Near distance thunder", Color.grey), Labels);
        Press(KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AttachComponentHoldsOneAttachPairPerObject()
    {
        GameObject link = new GameObject("Link");
        link.AddComponent<AttachComponent>().Value = new Attach { Parent = new Entity { Index = 1 }, Child = new Entity { Index = 2 } };
        // A second AttachComponent is refused with null, and the first one keeps its value.
        Assert.Null(link.AddComponent<AttachComponent>());
        Assert.Equal(2, link.GetComponent<AttachComponent>().Value.Child.Index);
    }
}

public class SingletonReader : MonoBehaviour
{
    void Awake() => _ = UnitySingleton.Instance;
}
