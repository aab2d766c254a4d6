using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Passed to the <see cref="EnemyShotLethal"/> stages: the shot together with the health
/// before this hit's damage.
/// </summary>
internal sealed partial record EnemyShotHitContext : EnemyShotContext
{
    /// <summary>
    /// Marks every required member as set here, so callers need no object initializer.
    /// </summary>
    [SetsRequiredMembers]
    internal EnemyShotHitContext(EnemyShotContext shot, int healthBefore) : base(shot)
    {
        HealthBefore = healthBefore;
    }

    internal int HealthBefore { get; }
}
