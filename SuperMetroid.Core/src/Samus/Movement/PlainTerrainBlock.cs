namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The plain terrain block: Air, Solid, Slope.
/// </summary>
public enum PlainTerrainBlock
{
    Air,
    Solid,
    Slope,
}
