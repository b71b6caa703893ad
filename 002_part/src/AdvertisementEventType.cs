/// <summary>
/// The moments of the game at which an advertisement may be shown.
/// </summary>
public enum AdvertisementEventType
{
    GameStarted,
    StartButtonPress,
    GamePlayStart,
    GamePaused,
    GameComplete,
    GameFail,
    BackToMainMenu,
    SelectionScreenEntered,
    GameplayExitDialogue
}
