namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Where one of Draygon's wall cannons is: one of its two starts, showing its shield, flashing
/// after a missile hit, or smoking once destroyed.
/// </summary>
internal enum DraygonCannonPhase
{
    StartingWhole,
    StartingDestroyed,
    Shielded,
    Flashing,
    Smoking,
}
