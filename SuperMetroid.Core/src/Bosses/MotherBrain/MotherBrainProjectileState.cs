using SuperMetroid.Core.Enemies.Projectiles;

using System.Collections.Immutable;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Live state of a Mother Brain projectile, holding the Mother Brain that owns it.
/// </summary>
internal partial class MotherBrainProjectileState : EnemyProjectileState
{
    public MotherBrainProjectileState(MotherBrainEnemyState motherBrain)
    {
        MotherBrain = Ensure.NotNull(motherBrain, "motherBrain");
    }

    /// <summary>
    /// Set only in the constructor, so a projectile stays tied to the same Mother Brain for its
    /// lifetime.
    /// </summary>
    internal MotherBrainEnemyState MotherBrain { get; }
}
