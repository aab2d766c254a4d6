using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>The conditions checked before the X-ray beam may begin.</summary>
public sealed partial record XrayBeginConditions
{
    /// <summary>The current game state.</summary>
    public required SuperMetroidGameState GameState { get; init; }

    /// <summary>Whether a power-bomb explosion is active.</summary>
    public required bool PowerBombExplosionActive { get; init; }

    /// <summary>The projectile cooldown timer.</summary>
    public required int ProjectileCooldownTimer { get; init; }

    /// <summary>The bomb counter.</summary>
    public required int BombCounter { get; init; }
}
