// Stand-in for the AdColony ads SDK (an ad service): configured zones give loaded interstitials, and showing one opens, expires and closes it; no ad is served.
using System;
using System.Collections.Generic;
using System.Linq;

namespace AdColony
{
    public enum AdOrientationType { AdColonyOrientationAll }
    public enum AdsIAPEngagementType { AdColonyIAPEngagementEndCard }

    public class Zone { public string Identifier; }

    public class InterstitialAd
    {
        public string ZoneId;
        public bool Expired;
    }

    public class AdOptions
    {
        public bool ShowPrePopup, ShowPostPopup;
    }

    public class UserMetadata
    {
        public int Age, HouseholdIncome;
        public string Gender, ZipCode, MaritalStatus, EducationLevel;
        public List<string> Interests;
        public double Latitude, Longitude;
        readonly Dictionary<string, string> metadata = new Dictionary<string, string>();
        public void SetMetadata(string key, string value) => metadata[key] = value;
    }

    public class AppOptions
    {
        public string UserId;
        public AdOrientationType AdOrientation;
        public UserMetadata Metadata;
        readonly Dictionary<string, string> options = new Dictionary<string, string>();
        public void SetOption(string key, string value) => options[key] = value;
    }

    public static class Ads
    {
        static readonly HashSet<string> zones = new HashSet<string>();

        public static event Action<List<Zone>> OnConfigurationCompleted;
        public static event Action<InterstitialAd> OnRequestInterstitial, OnOpened, OnClosed, OnExpiring;
        public static event Action<string> OnRequestInterstitialFailedWithZone;
        public static event Action<InterstitialAd, string, AdsIAPEngagementType> OnIAPOpportunity;
        public static event Action<string, bool, string, int> OnRewardGranted;
        public static event Action<string, string> OnCustomMessageReceived;

        /// <summary>
        /// The app id and options are ignored, and the completion event fires before Configure
        /// returns. The AdColony SDK configures asynchronously.
        /// </summary>
        public static void Configure(string appId, AppOptions options, params string[] zoneIds)
        {
            zones.UnionWith(zoneIds);
            OnConfigurationCompleted?.Invoke(zoneIds.Select(id => new Zone { Identifier = id }).ToList());
        }

        public static void RequestInterstitialAd(string zoneId, AdOptions options)
        {
            // Answers at once. Any configured zone gives a loaded ad, whereas the SDK loads ads
            // over the network and may fail for any zone.
            if (zones.Contains(zoneId)) OnRequestInterstitial?.Invoke(new InterstitialAd { ZoneId = zoneId });
            else OnRequestInterstitialFailedWithZone?.Invoke(zoneId);
        }

        /// <summary>An ad plays once: it expires as it is shown, before it closes.</summary>
        public static void ShowAd(InterstitialAd ad)
        {
            OnOpened?.Invoke(ad);
            ad.Expired = true;
            OnExpiring?.Invoke(ad);
            OnClosed?.Invoke(ad);
        }
    }
}
