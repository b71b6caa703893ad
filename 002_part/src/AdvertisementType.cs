/// <summary>
/// Tells which advertisement a game moment gets: None shows nothing, and Interstitial makes
/// AdInitializer play one.
/// </summary>
public enum AdvertisementType
{
    None,
    Interstitial
}
