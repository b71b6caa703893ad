/// <summary>
/// Shows the advertisement set on the AdvertisementHandler for each moment of the game.
/// </summary>
public static class AdInitializer
{
    public static bool WillShowUpdateDialogueOnMainMenu;

    /// <summary>
    /// Looks up the handler on every call, so each request pays for a FindObjectOfType or creates a
    /// handler. It calls AdColonyAdHandler.PlayAd only when the event's slot holds Interstitial;
    /// None shows nothing. An event past the end of the handler's array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static void ShowAd(AdvertisementEventType adEvent)
    {
        if (AdvertisementHandler.GetInstance().GetAdTypeToShowAtAdEvent(adEvent) == AdvertisementType.Interstitial)
            AdColonyAdHandler.PlayAd();
    }

    /// <summary>
    /// Each wrapper passes one fixed event. For example, ShowGamePausedAdd plays an ad only if slot
    /// 3 (GamePaused) is Interstitial.
    /// </summary>
    public static void ShowGameStartedAdd() { ShowAd(AdvertisementEventType.GameStarted); }
    public static void ShowStartButtonPressAdd() { ShowAd(AdvertisementEventType.StartButtonPress); }
    public static void ShowGamePlayStartAdd() { ShowAd(AdvertisementEventType.GamePlayStart); }
    public static void ShowGamePausedAdd() { ShowAd(AdvertisementEventType.GamePaused); }
    public static void ShowGameCompleteScreenAdd() { ShowAd(AdvertisementEventType.GameComplete); }
    public static void ShowGameFaillScreenAdd() { ShowAd(AdvertisementEventType.GameFail); }
    public static void ShowBackToMainMenuScreenAdd() { ShowAd(AdvertisementEventType.BackToMainMenu); }
    public static void ShowSelectionScreenEntredAd() { ShowAd(AdvertisementEventType.SelectionScreenEntered); }
    public static void ShowGameplayExitDialogueAdd() { ShowAd(AdvertisementEventType.GameplayExitDialogue); }
}
