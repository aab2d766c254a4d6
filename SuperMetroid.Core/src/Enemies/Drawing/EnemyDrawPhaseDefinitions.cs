namespace SuperMetroid.Core.Enemies.Drawing;

/// <summary>
/// Timings of the enemy drawing phases.
/// </summary>
internal static partial class EnemyDrawPhaseDefinitions
{
    /// <summary>
    /// How many draws a wall-jump launch shakes for.
    /// </summary>
    internal const int WallJumpLaunchShakeDraws = 64;

    /// <summary>
    /// How long the frozen colours show steady, in updates.
    /// </summary>
    internal const int FrozenColoursSteadyUpdates = 90;

    /// <summary>Alternations over every second update.</summary>
    internal static readonly UpdateAlternation
        HurtFlashShown = new(2),
        FrozenColoursShown = new(2),
        ShakeShiftsLeft = new(2);
}
