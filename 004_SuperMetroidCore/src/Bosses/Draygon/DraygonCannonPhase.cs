namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>Where a Draygon wall cannon is: starting whole or destroyed, shielded, flashing from a hit, or smoking.</summary>
internal enum DraygonCannonPhase
{
    StartingWhole,
    StartingDestroyed,
    Shielded,
    Flashing,
    Smoking,
}
