/*
 * Connects the game to a native ad and channel layer through MarReceive. It handles banners,
 * interstitials, rewarded videos, native ads, the more-games button and exit on the back key. UI
 * is adjusted per channel name. Each rewarded-video request is queued until the RewardVideo
 * callback arrives. In debug mode the native calls are skipped and results are simulated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;

public class SDK : ADListener
{
    void Awake()
    {
        
            // The MarReceive component is added before marInit, which fetches the instance and
            // registers this object as its ad listener.
            gameObject.AddComponent<MarReceive>();
        

        marInit();
        // The object persists across scene loads, so it can receive ad callbacks in any scene.
        DontDestroyOnLoad(this);
        isdebug = false;
        isLogin = true;
    }
    private bool isdebug = false;
    private bool isLogin = true;
    public string Honornumber;
    void Start()
    {
        
        tips.SetActive(false);        
            openGame.SetActive(false);
        // Start initializes again only if Awake did not leave a MarReceive reference.
        if (marReceive == null)  marInit();
        if (isdebug==false)
        {
            // In release mode the native layer supplies the channel name. Channel "1005" hides the
            // contact object, and "1007" shows the more-games button.
            Honornumber = marReceive.getChannelName();
            if (Honornumber == "1005")
            {                
                contact.SetActive(false);
                
            }
            if (Honornumber == "1007")
            {
                openGame.SetActive(true);
                
            }
        }else
        {
            // In debug mode the channel is fixed to "1007", so the more-games button is shown.
            Honornumber = "1007";
            if (Honornumber == "1005")
            {
                contact.SetActive(false);
               
            }
            if (Honornumber == "1007")
            {
                openGame.SetActive(true);
                
            }
            Debug.Log("SDK启动");
        }
        openGame.GetComponent<Button>().onClick.AddListener(delegate ()
        {

            OpenMoreGame();
        });
    }

    

    //初始化底层C#插件
    private void marInit()
    {
        marReceive = MarReceive.GetInstance();
        marReceive.initADListener(this);
        if (marReceive == null) Debug.Log("底层初始化失败");
        else
        {
            // Because marInit runs in Awake before the flag assignments, these copies hold the
            // fields' initializer values.
            marReceive.isgebug = isdebug;
            marReceive.isLogin = isLogin;
        }

    }    
   
    private MarReceive marReceive;

    //横幅广告
    public int Banner(string code)
    {
        if (isdebug)
        {
            print("------------------------------------------------------------------------->Banner:" + code);
            return 100;
        }
        // Codes "0" and "1" show a banner and pass the code through, "2" hides it, and these
        // return 100. Any other code returns 200 and does nothing.
        switch (code)
        {
            case "0":
                marReceive.ShowBanner(code);
                return 100;
            case "1":
                marReceive.ShowBanner(code);
                return 100;
            case "2":

                marReceive.HideBanner();
                return 100;
            default:
                return 200;

        }
    }
    //激励视频
    Queue<Reward.ADData> active = new Queue<Reward.ADData>();

    //插屏广告
    public void Inters()
    {
        if (isdebug)
        {
            print("------------------------------------------------------------------------->Inters");
        }
        else
        {            
            // Invoke looks up the method by the string "intes", so renaming intes breaks the 0.8
            // second delayed call.
            Invoke("intes", 0.8f);
        }
    }
    public void intes()
    {
        // The interstitial is shown only when the native layer reports that one is ready, and
        // otherwise nothing happens.
        if (marReceive.getIntersFlag())
            marReceive.ShowInters();
    }
    public bool Video(Reward.ADData R)
    {
        if (isdebug)
        {
            print("------------------------------------------------------------------------->Vides");
            // In debug mode the request is queued and a successful callback is simulated at once,
            // so the reward is granted immediately.
            active.Enqueue(R);
            RewardVideo("1");
            return true;
        }
        else if (marReceive.getVideoFlag())
        {
            // The request is queued before the video starts, so RewardVideo can dequeue it when
            // the native callback arrives.
            active.Enqueue(R);
            marReceive.ShowReward();
            return true;
        }
        else
        {
            AndroidToast("暂时没有获取到广告");
        }
        return false;
    }

    //野蛮广告
    public void OpenMoreGame()
    {
        if (isdebug) return;
        marReceive.OpenMoreGame();
    }

    //原生大图
    public bool NativeAd(string funname)
    {
        // Native ads work only on channels "1005" and "1007", and every other channel gets false.
        if (Honornumber != "1005" && Honornumber != "1007") return false;
        if (isdebug)
        {
            Debug.Log("------------------------------------------------------------------------->原生:" + funname);
            return true;
        }
        // "show" returns true only if a large native ad is ready. "hide" and "click" always return
        // true. Unknown names return false.
        switch (funname)
        {
            case "show":
                if (marReceive.getBigNativeFlag())
                { marReceive.showBigNative(); 
                        return true; }
                    
                else
                {
                    AndroidToast("暂时没有获取到广告");
                return false; }
            case "hide":
                marReceive.hideBigNative();
                    return true;
            case "click":
                marReceive.checkBigNative();
                    return true;
            
        }
        return false;
    }
    public GameObject contact;
    public GameObject openGame;
    public GameObject tips;
    void AndroidToast(string info)
    {
        // The tips object is shown and hidden again 0.5 seconds later by close.
        tips.SetActive(true);
        Invoke("close", 0.5f);
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
        // Android toasts must be created on the UI thread, so the call is posted through the
        // activity's runOnUiThread.
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
            Toast.CallStatic<AndroidJavaObject>("makeText", currentActivity, info, Toast.GetStatic<int>("LENGTH_LONG")).Call("show");
        }));

    }
    void close()
    {
        tips.SetActive(false);
    }

   

    public override void RewardVideo(string code)
    {
        // Callbacks pair with requests in FIFO order: the first callback completes the oldest
        // queued video.
        Reward.ADData D = active.Dequeue();
        if (code == "1")
        {
            // An OperValue of -1 means the target method is sent no argument, and any other value
            // is passed as the argument.
            if (D.OperValue == -1)
            {
                GameObject.Find(D.ObjectName).SendMessage(D.OperFunName);
            }
            else
            {
                GameObject.Find(D.ObjectName).SendMessage(D.OperFunName, D.OperValue);
            }
        }
        else
        {
            Debug.Log("用户并没有完成视频的播放");
        }
    }

    

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // On channel "1005" the back key does nothing. Elsewhere the native exit flow is used
            // if supported, and otherwise the app quits.
            if (Honornumber != "1005" )
            {
                if (marReceive.isSupportExit())
                {
                    marReceive.Exit();
                }else
                {
                    Application.Quit();
                }
            }

        }
    }
}
