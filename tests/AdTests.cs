/*
 * Drives the SDK wrapper, the AdColony handler and the ad-moment scripts through the host's frame
 * loop, and checks what reaches the fake native layer. Each test builds its objects with Add or
 * Sdk and advances time with Frame or Frames. It then reads the native fake's fields, the
 * opened-ad list, the log, the time scale or the loaded scene. The channel string given to Sdk
 * selects behaviour: the asserts show that 1007, 1005 and 1000 differ in the more-games button,
 * native ads and the back key.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AdColony;
using UnityEngine;
using static UnityEngine.EngineHost;
using UnityEngine.UI;
using Xunit;
using Event = AdvertisementEventType;

namespace GameTests;

public class AdTests : SceneTest
{
    [Fact]
    public void SdkShowsBannersInterstitialsAndRewardsThroughTheNativeLayer()
    {
        // Channel 1007 shows the more-games button, and clicking it reaches the native fake.
        SDK sdk = Sdk("1007", out MarReceive native);
        Assert.True(sdk.openGame.activeSelf);
        sdk.openGame.GetComponent<Button>().onClick.Invoke();
        Assert.True(native.moreGamesOpened);

        // Banner returns 100 for ids 0 and 2, but only id 0 reaches the native banner; id 3
        // returns 200.
        Assert.True(sdk.Banner("0") == 100 && native.banner == "0");
        Assert.True(sdk.Banner("2") == 100 && native.banner == null);
        Assert.Equal(200, sdk.Banner("3"));

        // With an interstitial ready, Inters shows it on the eighth frame after the call: seven
        // frames leave the count at 0 and one more makes it 1.
        native.intersReady = true;
        sdk.Inters();
        Frames(7);
        Assert.Equal(0, native.intersShown);
        Frames(1);
        Assert.Equal(1, native.intersShown);

        native.videoReady = true;
        // Two rewarded videos are sent to the object named Receiver, and the receiver ends with a
        // single recorded call that carries 7.
        Receiver receiver = Add<Receiver>("Receiver");
        Assert.True(sdk.Video(new Reward.ADData { ObjectName = "Receiver", OperFunName = "Rewarded", OperValue = -1 }));
        Assert.True(sdk.Video(new Reward.ADData { ObjectName = "Receiver", OperFunName = "RewardedWith", OperValue = 7 }));
        Assert.True(receiver.calls == 1 && receiver.value == 7);
    }

    [Fact]
    public void SdkWithNoAdReadyShowsTipsAndAToastInstead()
    {
        // Nothing is marked ready here, so ten frames pass with no interstitial and Video returns
        // false.
        SDK sdk = Sdk("1000", out MarReceive native);
        sdk.Inters();
        Frames(10);
        Assert.Equal(0, native.intersShown);

        // A failed video shows the tips object and logs a native Android toast call; the tips stay
        // up for four more frames and hide on the fifth.
        Assert.False(sdk.Video(new Reward.ADData()));
        Assert.True(sdk.tips.activeSelf);
        Assert.Contains("AndroidJava android.widget.Toast.makeText.show", Log);
        Frames(4);
        Assert.True(sdk.tips.activeSelf);
        Frames(1);
        Assert.False(sdk.tips.activeSelf);

        // Channel 1000 refuses native ads even when one is ready.
        native.bigNativeReady = true;
        Assert.False(sdk.NativeAd("show") || native.bigNative != null);
    }

    [Fact]
    public void ChannelDecidesContactNativeAdsAndTheBackKey()
    {
        // Channel 1005 hides the contact and more-games buttons, and NativeAd fails until the fake
        // reports a big native ad ready; after that, show, click and hide each pass straight
        // through.
        SDK sdk = Sdk("1005", out MarReceive native);
        Assert.False(sdk.contact.activeSelf || sdk.openGame.activeSelf || sdk.NativeAd("show"));
        native.bigNativeReady = true;
        Assert.True(sdk.NativeAd("show") && native.bigNative == "shown");
        Assert.True(sdk.NativeAd("click") && native.bigNative == "clicked");
        Assert.True(sdk.NativeAd("hide") && native.bigNative == "hidden");

        // On 1005 Escape does nothing; each press needs a Frame before it is read.
        Press(KeyCode.Escape);
        Frame();
        Assert.False(native.exitAsked || QuitRequested);

        // After switching Honornumber to 1007, Escape asks the native side to exit when it
        // supports that, and otherwise quits the application.
        sdk.Honornumber = "1007";
        native.supportExit = true;
        Press(KeyCode.Escape);
        Frame();
        Assert.True(native.exitAsked && !QuitRequested);

        native.supportExit = false;
        Press(KeyCode.Escape);
        Frame();
        Assert.True(QuitRequested);
    }

    [Fact]
    public void AdColonyKeepsOneLoadedAdAndRequestsAnotherAfterShowingIt()
    {
        // Ad is static and survives between tests, so it is cleared before the handler is added;
        // the first frame then loads one.
        AdColonyAdHandler.Ad = null;
        Add<AdColonyAdHandler>("AdColony");
        Frame();
        Assert.True(AdColonyAdHandler.HasPreloadedInter());

        InterstitialAd first = AdColonyAdHandler.Ad;
        var opened = new List<InterstitialAd>();
        // Playing opens the preloaded ad once. By the time OnExpiring fires, the handler has
        // already cleared Ad, and afterwards Ad holds a newly requested one.
        Ads.OnOpened += opened.Add;
        bool clearedOnExpiry = false;
        Ads.OnExpiring += ad => clearedOnExpiry = AdColonyAdHandler.Ad == null;
        AdColonyAdHandler.PlayAd();
        Assert.Equal(new[] { first }, opened);
        Assert.True(clearedOnExpiry && AdColonyAdHandler.Ad != first);

        // With no ad loaded, PlayAd opens nothing but still leaves a fresh ad preloaded.
        AdColonyAdHandler.Ad = null;
        AdColonyAdHandler.PlayAd();
        Assert.True(opened.Count == 1 && AdColonyAdHandler.HasPreloadedInter());
    }

    [Fact]
    public void AdMomentsShowTheAdSetForTheirEvent()
    {
        // Ads are set only for game complete and game fail, so the pause call opens none and the
        // complete call opens one.
        List<InterstitialAd> opened = AdsAt(Event.GameComplete, Event.GameFail);
        AdCallingTestJS calls = Add<AdCallingTestJS>("Calls");
        calls.ShowGamePausedAdd();
        calls.ShowGameCompleteScreenAdd();
        Assert.Single(opened);

        // After one frame to start, the settings object reports Interstitial for its selected
        // event; ShowAllAds then opens two more, for 3 in all.
        AdvertisementSettingsReadTest settings = Add<AdvertisementSettingsReadTest>("Settings");
        Frame();
        settings.TestAdToShowAtSelectedEvent();
        Assert.Equal(AdvertisementType.Interstitial, settings.AdShowingThisTime);

        settings.ShowAllAds();
        Assert.Equal(3, opened.Count);
    }

    [Fact]
    public async Task OnlineFileDataIsLoggedBeforeAndAfterItsDownload()
    {
        // Binding to port 0 makes the OS pick a free port; the listener is stopped at once so that
        // HttpListener can take that port on loopback.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        int port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();

        AdvertisementSettingsReadTest settings = Add<AdvertisementSettingsReadTest>("Settings");
        settings.url = "http://127.0.0.1:" + port + "/settings.txt";
        // The first log line appears as soon as the button is clicked, and a frame later the
        // second is still absent because the server has not replied.
        settings.GetOnlineFileDataButtonClick();
        Assert.Contains("File Data 1", Log);
        Frame();
        Assert.DoesNotContain("File Data 2", Log);

        // Waits up to five seconds for the request and answers it with three bytes. It then runs
        // frames with 10 ms sleeps, at most 200 times, until the second line is logged.
        var request = server.GetContextAsync();
        Assert.Same(request, await Task.WhenAny(request, Task.Delay(5000)));
        (await request).Response.Close(new byte[] { 1, 2, 3 }, false);
        for (int i = 0; i < 200 && !Log.Contains("File Data 2"); i++)
        {
            Frame();
            System.Threading.Thread.Sleep(10);
        }
        Assert.Contains("File Data 2", Log);
    }

    [Fact]
    public void ExitDialogueSlowsTimeUntilAnswered()
    {
        // Opening the dialogue slows time to 0.01 and shows the exit-dialogue ad. No restores a
        // time scale of 1 and destroys the dialogue, which the engine's == then treats as null.
        List<InterstitialAd> opened = AdsAt(Event.GameplayExitDialogue, Event.BackToMainMenu);
        ExitButtonGameplayHandler dialogue = Add<ExitButtonGameplayHandler>("Exit");
        Frame();
        Assert.True(Time.timeScale == 0.01f && opened.Count == 1);
        dialogue.ExitGameplayNoPressed();
        Frame();
        Assert.True(Time.timeScale == 1 && dialogue == null);

        // Yes restores time at once and opens two more ads, bringing the total to 3; the next
        // frame loads MainMenu.
        dialogue = Add<ExitButtonGameplayHandler>("Exit");
        Frame();
        dialogue.ExitGameplayYesPressed();
        Assert.True(Time.timeScale == 1 && opened.Count == 3);
        Frame();
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void MainMenuShowsTheGameStartedAdAndTheUpdateDialogueOncePerRequest()
    {
        // Three frames with the flag set give one game-started ad and only one update dialogue
        // copy, so the flag is used up once shown; setting it again adds a second copy.
        List<InterstitialAd> opened = AdsAt(Event.GameStarted);
        MainMenuHandler menu = Add<MainMenuHandler>("Menu");
        UpdateDialogueShowTest updates = Add<UpdateDialogueShowTest>("Updates");
        updates.UpdateDialogue = EngineHost.Asset(new GameObject("UpdateDialogue"));
        AdInitializer.WillShowUpdateDialogueOnMainMenu = true;
        Frames(3);
        Assert.Single(opened);
        Assert.Single(All<Transform>(), t => t.name == "UpdateDialogue");

        AdInitializer.WillShowUpdateDialogueOnMainMenu = true;
        Frame();
        Assert.Equal(2, All<Transform>().FindAll(t => t.name == "UpdateDialogue").Count);

        // The loading-screen call switches the scene to AdsTestScene after one frame.
        menu.LoadAdsTestSceneWithLoadingScreen();
        Frame();
        Assert.Equal("AdsTestScene", Scene);
    }
}
