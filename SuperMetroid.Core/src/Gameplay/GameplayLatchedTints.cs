using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The frame's resolved power-bomb and suit-pickup tints, captured once per rendered frame.
///
/// <para>
/// Latching them makes the per-frame sample count provable: exactly one value per tint per rendered frame.
/// </para>
/// </summary>
public readonly partial record struct GameplayLatchedTints(
    RgbColor PowerBomb,
    RgbColor SuitPickup);
