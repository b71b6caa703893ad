/// <summary>
/// Nests the ShipType enum, which sets what kind of ship a BaseShipModel is.
/// </summary>
public class EnumManager
{
    public enum ShipType { Sloop, Fighter, BateringRam, Long, Catapult, Trebuchet }
}
