/// <summary>
/// AdColony ids. These are placeholders: the game's own ids are set here.
/// </summary>
public static class Constants
{
    public const string AppID = "app-id-placeholder";
    public const string InterstitialZoneID = "interstitial-zone-placeholder";
    public const string CurrencyZoneID = "currency-zone-placeholder";
}
