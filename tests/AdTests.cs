using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AdColony;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Event = AdvertisementEventType;

namespace GameTests
{
    public class AdTests : SceneTest
    {
        [Fact]
        public void SdkShowsBannersInterstitialsAndRewardsThroughTheNativeLayer()
        {
            SDK sdk = Sdk("1007", out MarReceive native);
            Assert.True(sdk.openGame.activeSelf);
            sdk.openGame.GetComponent<Button>().onClick.Invoke();
            Assert.True(native.moreGamesOpened);

            Assert.Equal(100, sdk.Banner("0"));
            Assert.Equal("0", native.banner);
            Assert.Equal(100, sdk.Banner("2"));
            Assert.Null(native.banner);
            Assert.Equal(200, sdk.Banner("3"));

            native.intersReady = true;
            sdk.Inters();
            EngineHost.Frames(7);
            Assert.Equal(0, native.intersShown);
            EngineHost.Frames(1);
            Assert.Equal(1, native.intersShown);

            native.videoReady = true;
            Receiver receiver = new GameObject("Receiver").AddComponent<Receiver>();
            Assert.True(sdk.Video(new Reward.ADData { ObjectName = "Receiver", OperFunName = "Rewarded", OperValue = -1 }));
            Assert.True(sdk.Video(new Reward.ADData { ObjectName = "Receiver", OperFunName = "RewardedWith", OperValue = 7 }));
            Assert.Equal(1, receiver.calls);
            Assert.Equal(7, receiver.value);
        }

        [Fact]
        public void SdkWithNoAdReadyShowsTipsAndAToastInstead()
        {
            SDK sdk = Sdk("1000", out MarReceive native);
            sdk.Inters();
            EngineHost.Frames(10);
            Assert.Equal(0, native.intersShown);

            Assert.False(sdk.Video(new Reward.ADData()));
            Assert.True(sdk.tips.activeSelf);
            Assert.Contains("AndroidJava android.widget.Toast.makeText.show", EngineHost.Log);
            EngineHost.Frames(4);
            Assert.True(sdk.tips.activeSelf);
            EngineHost.Frames(1);
            Assert.False(sdk.tips.activeSelf);

            native.bigNativeReady = true;
            Assert.False(sdk.NativeAd("show"));
            Assert.Null(native.bigNative);
        }

        [Fact]
        public void ChannelDecidesContactNativeAdsAndTheBackKey()
        {
            SDK sdk = Sdk("1005", out MarReceive native);
            Assert.False(sdk.contact.activeSelf);
            Assert.False(sdk.openGame.activeSelf);
            Assert.False(sdk.NativeAd("show"));
            native.bigNativeReady = true;
            Assert.True(sdk.NativeAd("show"));
            Assert.Equal("shown", native.bigNative);
            Assert.True(sdk.NativeAd("click"));
            Assert.Equal("clicked", native.bigNative);
            Assert.True(sdk.NativeAd("hide"));
            Assert.Equal("hidden", native.bigNative);

            EngineHost.Press(KeyCode.Escape);
            EngineHost.Frame();
            Assert.False(native.exitAsked || EngineHost.QuitRequested);

            sdk.Honornumber = "1007";
            native.supportExit = true;
            EngineHost.Press(KeyCode.Escape);
            EngineHost.Frame();
            Assert.True(native.exitAsked);
            Assert.False(EngineHost.QuitRequested);

            native.supportExit = false;
            EngineHost.Press(KeyCode.Escape);
            EngineHost.Frame();
            Assert.True(EngineHost.QuitRequested);
        }

        [Fact]
        public void AdColonyKeepsOneLoadedAdAndRequestsAnotherAfterShowingIt()
        {
            AdColonyAdHandler.Ad = null;
            new GameObject("AdColony").AddComponent<AdColonyAdHandler>();
            EngineHost.Frame();
            Assert.True(AdColonyAdHandler.HasPreloadedInter());

            InterstitialAd first = AdColonyAdHandler.Ad;
            var opened = new List<InterstitialAd>();
            Ads.OnOpened += opened.Add;
            bool clearedOnExpiry = false;
            Ads.OnExpiring += ad => clearedOnExpiry = AdColonyAdHandler.Ad == null;
            AdColonyAdHandler.PlayAd();
            Assert.Equal(new[] { first }, opened);
            Assert.True(clearedOnExpiry);
            Assert.NotSame(first, AdColonyAdHandler.Ad);

            AdColonyAdHandler.Ad = null;
            AdColonyAdHandler.PlayAd();
            Assert.Single(opened);
            Assert.True(AdColonyAdHandler.HasPreloadedInter());
        }

        [Fact]
        public void AdMomentsShowTheAdSetForTheirEvent()
        {
            List<InterstitialAd> opened = AdsAt(Event.GameComplete, Event.GameFail);
            AdCallingTestJS calls = new GameObject("Calls").AddComponent<AdCallingTestJS>();
            calls.ShowGamePausedAdd();
            Assert.Empty(opened);
            calls.ShowGameCompleteScreenAdd();
            Assert.Single(opened);

            AdvertisementSettingsReadTest settings = new GameObject("Settings").AddComponent<AdvertisementSettingsReadTest>();
            EngineHost.Frame();
            settings.TestAdToShowAtSelectedEvent();
            Assert.Equal(AdvertisementType.Interstitial, settings.AdShowingThisTime);
            settings.AtEvent = Event.GamePaused;
            settings.TestAdToShowAtSelectedEvent();
            Assert.Equal(AdvertisementType.None, settings.AdShowingThisTime);

            settings.ShowAllAds();
            Assert.Equal(3, opened.Count);
        }

        [Fact]
        public async Task OnlineFileDataIsLoggedBeforeAndAfterItsDownload()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            using var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();

            AdvertisementSettingsReadTest settings = new GameObject("Settings").AddComponent<AdvertisementSettingsReadTest>();
            settings.url = "http://127.0.0.1:" + port + "/settings.txt";
            settings.GetOnlineFileDataButtonClick();
            Assert.Contains("File Data 1", EngineHost.Log);
            EngineHost.Frame();
            Assert.DoesNotContain("File Data 2", EngineHost.Log);

            var request = server.GetContextAsync();
            Assert.Same(request, await Task.WhenAny(request, Task.Delay(5000)));
            (await request).Response.Close(new byte[] { 1, 2, 3 }, false);
            for (int i = 0; i < 200 && !EngineHost.Log.Contains("File Data 2"); i++)
            {
                EngineHost.Frame();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Contains("File Data 2", EngineHost.Log);
        }

        [Fact]
        public void ExitDialogueSlowsTimeUntilAnswered()
        {
            List<InterstitialAd> opened = AdsAt(Event.GameplayExitDialogue, Event.BackToMainMenu);
            ExitButtonGameplayHandler dialogue = new GameObject("Exit").AddComponent<ExitButtonGameplayHandler>();
            EngineHost.Frame();
            Assert.Equal(0.01f, Time.timeScale);
            Assert.Single(opened);
            dialogue.ExitGameplayNoPressed();
            Assert.Equal(1f, Time.timeScale);
            EngineHost.Frame();
            Assert.True(dialogue == null);

            dialogue = new GameObject("Exit").AddComponent<ExitButtonGameplayHandler>();
            EngineHost.Frame();
            dialogue.ExitGameplayYesPressed();
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(3, opened.Count);
            EngineHost.Frame();
            Assert.Equal("MainMenu", EngineHost.Scene);
        }

        [Fact]
        public void MainMenuShowsTheGameStartedAdAndTheUpdateDialogueOncePerRequest()
        {
            List<InterstitialAd> opened = AdsAt(Event.GameStarted);
            MainMenuHandler menu = new GameObject("Menu").AddComponent<MainMenuHandler>();
            UpdateDialogueShowTest updates = new GameObject("Updates").AddComponent<UpdateDialogueShowTest>();
            updates.UpdateDialogue = EngineHost.Asset(new GameObject("UpdateDialogue"));
            AdInitializer.WillShowUpdateDialogueOnMainMenu = true;
            EngineHost.Frames(3);
            Assert.Single(opened);
            Assert.Single(EngineHost.All<Transform>(), t => t.name == "UpdateDialogue");

            AdInitializer.WillShowUpdateDialogueOnMainMenu = true;
            EngineHost.Frame();
            Assert.Equal(2, EngineHost.All<Transform>().FindAll(t => t.name == "UpdateDialogue").Count);

            menu.LoadAdsTestSceneWithLoadingScreen();
            EngineHost.Frame();
            Assert.Equal("AdsTestScene", EngineHost.Scene);
        }
    }
}
