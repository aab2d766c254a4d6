using System.Collections.Generic;
using SuperMetroid.Core.Enemies.Deaths;

namespace SuperMetroid.Core.Enemies;

/// <summary>The death-and-drop segment a collectible of one kind plays.</summary>
internal readonly partial record struct EnemyPickupAnimationDefinition(EnemyDeathAndDropSegment Animation);

/// <summary>The balance values and pickup animations.</summary>
internal static partial class EnemyPickupDefinitions {
    /// <summary>How long a pickup stays collectible before it disappears.</summary>
    internal const int Lifetime = 400;

    /// <summary>Frames before shot grappling begins.</summary>
    internal const int GrappleDelay = 16;

    /// <summary>Grapple reach for pickups.</summary>
    internal const int GrappleReach = 16;

    /// <summary>The amount a small energy pickup restores.</summary>
    internal const int SmallEnergyAmount = 5;

    /// <summary>The amount a big energy pickup restores.</summary>
    internal const int BigEnergyAmount = 20;

    /// <summary>The amount a power bomb pickup gives.</summary>
    internal const int PowerBombAmount = 1;

    /// <summary>The amount a missile pickup gives.</summary>
    internal const int MissileAmount = 2;

    /// <summary>The amount a Super missile pickup gives.</summary>
    internal const int SuperMissileAmount = 1;

    /// <summary>
    /// Each pickup kind maps to its own death-and-drop segment. Animation reads this table
    /// directly, so every kind it is asked for needs an entry here, and these five kinds are the
    /// only keys.
    /// </summary>
    internal static readonly IdentityTable<EnemyPickupKind, EnemyPickupAnimationDefinition> Animations = new(
        new Dictionary<EnemyPickupKind, EnemyPickupAnimationDefinition> {
            [EnemyPickupKind.SmallEnergy] = new(EnemyDeathAndDropSegment.SmallEnergy),
            [EnemyPickupKind.BigEnergy] = new(EnemyDeathAndDropSegment.BigEnergy),
            [EnemyPickupKind.PowerBomb] = new(EnemyDeathAndDropSegment.PowerBombs),
            [EnemyPickupKind.Missile] = new(EnemyDeathAndDropSegment.Missiles),
            [EnemyPickupKind.SuperMissile] = new(EnemyDeathAndDropSegment.SuperMissiles),
        });
}

internal static partial class EnemyPickups {
    /// <summary>
    /// This is the single lookup for the segment a drop plays. For example, Missile gives the
    /// Missiles segment and PowerBomb gives PowerBombs.
    /// </summary>
    internal static EnemyPickupAnimationDefinition Animation(EnemyPickupKind kind) =>
        EnemyPickupDefinitions.Animations[kind];
}
