/// <summary>
/// Layer values whose negation becomes a placed tile's z position.
/// </summary>
public enum TileLayer
{
    Ground = 0,
    Crop = 5,
    Selection = 7
}
