using System;
using System.Collections.Generic;
using UnityEngine;
using AdColony;

/// <summary>
/// Keeps at most one loaded interstitial in the static Ad, and requests a new one after each close.
/// </summary>
public class AdColonyAdHandler : MonoBehaviour
{

    // the Interstitial Ad loaded by AdColony
    public static InterstitialAd Ad;
    static bool initialized;
    

	void Start ()
	{
		// Handlers are attached before Configure, so OnConfigurationCompleted cannot fire
		// unobserved.
		InitializeAdColony ();
		ConfigureAds ();
	}
    #region AdColony Handling
    public static void InitializeAdColony()
    {
        // The SDK's events are static, so the handlers are added once; a reloaded scene or a second
        // handler finds them in place.
        if (initialized) return;
        initialized = true;
        Ads.OnConfigurationCompleted += delegate (List<Zone> zones_)
        {
            Debug.Log("AdColony.Ads.OnConfigurationCompleted called");

            // When no zones come back, nothing is requested and Ad stays null.
            if (zones_ == null || zones_.Count <= 0)
            {
                Debug.Log("No Zone Added");
            }
            else
            {

                //after configuration, load an ad
                RequestAdInter();
            }

        };

        Ads.OnRequestInterstitial += delegate (InterstitialAd ad_)
        {
            // Handle Interstitial Ad Load event here
            Debug.Log("AdColony.Ads.OnRequestInterstitial called");

            // After successfully loading an ad, save it to our ad variable so we can show it when we want to
            Ad = ad_;
        };

        Ads.OnRequestInterstitialFailedWithZone += delegate (string zoneId)
        {
            // Handle Interstitial Ad Failed to Load event here
            Debug.Log("AdColony.Ads.OnRequestInterstitialFailedWithZone called, zone: " + zoneId);
        };

        Ads.OnOpened += delegate (InterstitialAd a)
        {
            // Handle Interstitial Ad Opened event here
            Debug.Log("AdColony.Ads.OnOpened called");
        };

        Ads.OnClosed += delegate (InterstitialAd ad_)
        {
            // Handle Interstitial Ad Closed event here
            // If you plan on replaying the ad, just make another Ad Request for the zone
            Debug.Log("AdColony.Ads.OnClosed called, expired: " + ad_.Expired);
            // Requests a replacement after every close, so HasPreloadedInter turns true again once
            // the new ad loads.
            RequestAdInter();
        };

        Ads.OnExpiring += delegate (InterstitialAd a)
        {
            // Handle Interstitial Ad Expiring event here
            // This event is called after an Interstitial ad is closed if it can't be replayed
            Debug.Log("AdColony.Ads.OnExpiring called");

            // Clearing Ad makes PlayAd request a fresh ad instead of showing an expired one.
            Ad = null;
        };

        Ads.OnIAPOpportunity += delegate (InterstitialAd a, string b, AdsIAPEngagementType c)
        {
            // Handle Interstitial Ad IAP Opportunity event here
            // This event is purely metrics based and helps measure when a user attempts to engage content
            // in an ad which is locked because they need to make a purchase
            Debug.Log("AdColony.Ads.OnIAPOpportunity called");
        };

        // This handler only logs; no currency is granted here.
        Ads.OnRewardGranted += delegate (string zoneId, bool success, string name, int amount)
        {
            // Handle Virtual Currency Granted event here
            // This event is fired after a video Ad has played and a reward is granted
            // Use this event to implement a callback that grants digital currency that you have
            // set up using the AdColony publisher dashboard (http://clients.adcolony.com)
            Debug.Log(String.Format("AdColony.Ads.OnRewardGranted called\n\tzoneId: {0}\n\tsuccess: {1}\n\tname: {2}\n\tamount: {3}",
                                                                                                          zoneId, success, name, amount));

        };

        Ads.OnCustomMessageReceived += delegate (string type, string message)
        {
            // Handle Custom Messages sent from the server to be whatever you want
            Debug.Log(String.Format("AdColony.Ads.OnCustomMessageReceived called\n\ttype: {0}\n\tmessage: {1}", type, message));
        };

    }
    #endregion

	// Update is called once per frame
	void Update ()
	{

	}

    #region  Configuration + Request
    public static void ConfigureAds()
    {
        // The first step: We must configure the SDK so it's ready to give us ads!
        // Keep in mind that we request asynchronously, so it might not actually
        // complete before we load our first ad. see OnConfigurationCompleted to
        // determine when Configure is complete and ready to request ads.

        Debug.Log("**** Configure ADC SDK ****");

        // Optional: Create app options
        AppOptions opt = new AppOptions();
        opt.UserId = "foo";
        opt.AdOrientation = AdOrientationType.AdColonyOrientationAll;
        opt.SetOption("test_key", "Happy Fun Time!");

        // Optional: Create user metadata
        UserMetadata userData = new UserMetadata();
        userData.Age = 35;
        userData.Gender = "Male";
        userData.Interests = new List<string>{"gaming", "hiking" };
        userData.Latitude = 47.6469425;
        userData.Longitude = -122.2004281;
        userData.ZipCode = "98033";
        userData.HouseholdIncome = 75000;
        userData.MaritalStatus = "Single";
        userData.EducationLevel = "Bachelors";

        userData.SetMetadata("test_key_02", "Happy Meta Time?");

        opt.Metadata = userData;

        // Configure AdColony with our AppID, a reference to our options, and our array of zone IDs
        string[] zoneIds = { Constants.InterstitialZoneID, Constants.CurrencyZoneID };
        // Only the zones listed here can be requested later.
        Ads.Configure(Constants.AppID, opt, zoneIds);

    }


    public static void RequestAdCurrency()
    {
        // The second step: Request an ad when you need to. This code is similar to what you may
        // want to put in a Coroutine to load ads throughout your app

        Debug.Log("**** Request Ad ****");

        // Optional: Create ad options
        AdOptions opt = new AdOptions();
        // A currency-zone ad also arrives through OnRequestInterstitial, so it replaces Ad just as
        // an interstitial does.
        opt.ShowPrePopup = true;
        opt.ShowPostPopup = true;

        // Request an Interstitial ad from AdColony
        Ads.RequestInterstitialAd(Constants.CurrencyZoneID, opt);
    }

    public static void RequestAdInter()
    {
        // The second step: Request an ad when you need to. This code is similar to what you may
        // want to put in a Coroutine to load ads throughout your app

        Debug.Log("**** Request Ad  Interstetial Zone****");

        // Optional: Create ad options
        AdOptions opt = new AdOptions();
        opt.ShowPrePopup = true;
        opt.ShowPostPopup = true;

        // Request an Interstitial ad from AdColony
        Ads.RequestInterstitialAd(Constants.InterstitialZoneID, opt);
    }
    #endregion


    #region  Playing Logics

    public static bool HasPreloadedInter()
    {
        // Ad is set only in OnRequestInterstitial and cleared only in OnExpiring, not when it is
        // shown.
        if (Ad != null)
        {
            return true;
        }

        return false;
    }

    public static void PlayAd()
    {
        if (Ad != null)
        {
          Debug.Log("AdColony APP ID" + Constants.AppID);
          Debug.Log("AdColony APP ID" + Constants.InterstitialZoneID);
          Ads.ShowAd(Ad);  
        }    
        else
        {
            // With nothing loaded, the call only starts a request, and no ad is shown this time.
            RequestAdInter();
        }
    }
    #endregion
}
