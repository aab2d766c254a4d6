namespace SuperMetroid.Core.Enemies.Nuclear;

using SuperMetroid.Core.Spatial;

/// <summary>
/// Record struct, so two orientations are equal exactly when both the turn direction and the turn
/// state match.
/// </summary>
public readonly partial record struct NuclearWaffleOrientation (RotationDirection Turn, NuclearWaffleTurnState State);
