/*
 * Keeps one AdvertisementType per game moment, in an array sized to the AdvertisementEventType
 * enum. GetInstance finds the handler in the scene or creates one, and each event is read by its
 * integer value.
 */
using UnityEngine;

/// <summary>
/// Holds the advertisement type set for each AdvertisementEventType, indexed by the event.
/// </summary>
public class AdvertisementHandler : MonoBehaviour
{
    public AdvertisementType[] AdTypeAtEvent = new AdvertisementType[System.Enum.GetValues(typeof(AdvertisementEventType)).Length];

    public static AdvertisementHandler GetInstance()
    {
        AdvertisementHandler handler = FindObjectOfType<AdvertisementHandler>();
        // A handler created here has every slot at the enum default, None, so it shows no
        // interstitial until the slots are set.
        if (handler == null)
            handler = new GameObject(typeof(AdvertisementHandler).Name).AddComponent<AdvertisementHandler>();
        return handler;
    }

    public AdvertisementType GetAdTypeToShowAtAdEvent(AdvertisementEventType adEvent)
    {
        return AdTypeAtEvent[(int)adEvent];
    }
}
