/*
 * Holds one idle flame's bounce count and its eight-update landing pause.
 */
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Animates a harmless idle casual flame.</summary>
internal sealed partial class PhantoonCasualFlameState : EnemyProjectileState
{
    private const int LandingPauseUpdates = 8;

    private int bounces;

    internal int Bounces
    {
        get => bounces;
        // Negative counts are rejected by the guard rather than stored.
        set => bounces = Ensure.AtLeastZero(value);
    }

    internal BossCountdown LandingPause { get; } = BossCountdown.Lasting(LandingPauseUpdates);
}
