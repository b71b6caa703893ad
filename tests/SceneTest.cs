using System.Collections.Generic;
using AdColony;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTests;

/// <summary>
/// Each test starts from an empty scene and builds the objects its scene would hold.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineHost.Reset();
    }

    // Built inactive, so its fields are set before Awake, as a scene's objects are.
    protected static GameObject Inactive(string name)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    protected static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static void AssertTurnedTo(Vector3 euler, Quaternion now)
    {
        Quaternion q = Quaternion.Euler(euler);
        Assert.True(System.Math.Abs(q.x * now.x + q.y * now.y + q.z * now.z + q.w * now.w) > 1 - 1e-6);
    }

    protected static Collider Player()
    {
        return new GameObject("Player") { tag = "Player" }.AddComponent<BoxCollider>();
    }

    // The SDK object as the menus' scenes hold it: named MarReceive, its native layer set to a channel.
    protected static SDK Sdk(string channel, out MarReceive native)
    {
        GameObject g = Inactive("MarReceive");
        SDK sdk = g.AddComponent<SDK>();
        sdk.contact = new GameObject("Contact");
        sdk.tips = new GameObject("Tips");
        sdk.openGame = new GameObject("OpenGame");
        sdk.openGame.AddComponent<Button>();
        g.SetActive(true);
        native = g.GetComponent<MarReceive>();
        native.channel = channel;
        EngineHost.Frame();
        return sdk;
    }

    // AdColony configured, and an AdvertisementHandler with an interstitial at the given events.
    protected static List<InterstitialAd> AdsAt(params AdvertisementEventType[] interstitialEvents)
    {
        Add<AdColonyAdHandler>("AdColony");
        AdvertisementHandler handler = Add<AdvertisementHandler>("Advertisement");
        foreach (AdvertisementEventType adEvent in interstitialEvents)
            handler.AdTypeAtEvent[(int)adEvent] = AdvertisementType.Interstitial;
        EngineHost.Frame();
        var opened = new List<InterstitialAd>();
        Ads.OnOpened += opened.Add;
        return opened;
    }
}

public class Receiver : MonoBehaviour
{
    public int calls, value;
    void Rewarded() { calls++; }
    void RewardedWith(int v) { value = v; }
}
