using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Darkness shade that stays fixed once the room's light-giving enemies die.
/// </summary>
public readonly partial record struct LatchedFirefleaDarkness(RgbColor Shade);
