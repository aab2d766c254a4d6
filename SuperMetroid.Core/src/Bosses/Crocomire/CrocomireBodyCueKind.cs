namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>The signals Crocomire's body animations send.</summary>
internal enum CrocomireBodyCueKind
{
    FightAi,
    MaybeStartProjectileAttack,
    Cry,
    BigExplosionSound,
    SkeletonCollapsed,
    SkeletonCollapseSound,
    ShakeScreen,
    StepTowardSpikeWall,
}
