namespace SuperMetroid.Core.Enemies.WreckedShip;

/// <summary>
/// Movement is split per axis. Value equality lets it serve as the lookup key for ghost spawn
/// offsets.
/// </summary>
public readonly partial record struct SamusMotion(SamusAxisMotion Horizontal, SamusAxisMotion Vertical);
