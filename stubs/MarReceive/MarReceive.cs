// Stand-in for the native ad layer (MarReceive) that SDK.cs adds to its object: it answers the channel and ready flags set on it, keeps what it is asked, and answers a rewarded video at once.
using UnityEngine;

public class MarReceive : MonoBehaviour
{
    static MarReceive instance;
    MonoBehaviour listener;
    public bool isgebug, isLogin;

    public string channel = "";
    public bool intersReady, videoReady, bigNativeReady, supportExit;

    /// <summary>The banner code shown, null while hidden.</summary>
    public string banner;
    public int intersShown;
    public string bigNative;
    public bool moreGamesOpened, exitAsked;

    void Awake()
    {
        instance = this;
    }

    public static MarReceive GetInstance() => instance;
    public void initADListener(MonoBehaviour adListener) => listener = adListener;
    public string getChannelName() => channel;
    public void ShowBanner(string code) => banner = code;
    public void HideBanner() => banner = null;
    public bool getIntersFlag() => intersReady;
    public void ShowInters() => intersShown++;
    public bool getVideoFlag() => videoReady;
    public void ShowReward() => EngineHost.Call(listener, "RewardVideo", "1");
    public void OpenMoreGame() => moreGamesOpened = true;
    public bool getBigNativeFlag() => bigNativeReady;
    public void showBigNative() => bigNative = "shown";
    public void hideBigNative() => bigNative = "hidden";
    public void checkBigNative() => bigNative = "clicked";
    public bool isSupportExit() => supportExit;
    public void Exit() => exitAsked = true;
}
