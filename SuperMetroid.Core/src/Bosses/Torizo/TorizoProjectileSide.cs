/*
 * Holds, for each facing side, the enemy projectile frame ids used by Torizo effects: sonic booms
 * in three sizes, the Chozo orb, four stages of landing dust, four egg stages, eight hatchling
 * poses and six super missile headings. Code that knows which way the boss faces picks Left or
 * Right once and then reads fields by role, so the same spawning logic serves both sides without
 * branching on direction. In each instance, the non-missile fields name frames for that side only.
 * The super missile fields are described relative to facing rather than to the screen. Being a
 * positional record, two instances compare equal when every frame id matches.
 */
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Mirrored Torizo VFX tables, one instance per facing side.
/// </summary>
internal sealed partial record TorizoProjectileSide(
    EnemyProjectileFrameId SonicBoomSmall,
    EnemyProjectileFrameId SonicBoomMedium,
    EnemyProjectileFrameId SonicBoomLarge,
    EnemyProjectileFrameId ChozoOrb,
    EnemyProjectileFrameId DustPuff,
    EnemyProjectileFrameId DustPuffSmall,
    EnemyProjectileFrameId DustPuffThin,
    EnemyProjectileFrameId DustPuffFaint,
    EnemyProjectileFrameId EggWhole,
    EnemyProjectileFrameId EggCracked,
    EnemyProjectileFrameId EggSplitting,
    EnemyProjectileFrameId EggHatching,
    EnemyProjectileFrameId HatchlingClawsRaised,
    EnemyProjectileFrameId HatchlingClawsLowered,
    EnemyProjectileFrameId HatchlingHunched,
    EnemyProjectileFrameId HatchlingCrumbling,
    EnemyProjectileFrameId HatchlingCollapsing,
    EnemyProjectileFrameId HatchlingSlumped,
    EnemyProjectileFrameId HatchlingRemains,
    EnemyProjectileFrameId HatchlingRemainsFlat,
    EnemyProjectileFrameId SuperMissileDownForward,
    EnemyProjectileFrameId SuperMissileForward,
    EnemyProjectileFrameId SuperMissileUpForward,
    EnemyProjectileFrameId SuperMissileUpBack,
    EnemyProjectileFrameId SuperMissileBack,
    EnemyProjectileFrameId SuperMissileDownBack)
{
    /// <summary>
    /// Facing-left set. Forward here means screen left and Back means screen right, so
    /// SuperMissileForward is PointingLeft while SuperMissileBack is PointingRight. The Up and Down
    /// variants follow the same rule: SuperMissileUpBack, for example, resolves to PointingUpRight.
    /// The getter-only property is initialized once when the type is first used and returns that
    /// same instance on every read.
    /// </summary>
    internal static TorizoProjectileSide Left { get; } = new(
        SonicBoomSmall:       EnemyProjectileFrameId.TorizoSonicBoomLeftSmall,
        SonicBoomMedium:      EnemyProjectileFrameId.TorizoSonicBoomLeftMedium,
        SonicBoomLarge:       EnemyProjectileFrameId.TorizoSonicBoomLeftLarge,
        ChozoOrb:             EnemyProjectileFrameId.TorizoChozoOrbFacingLeft,
        DustPuff:             EnemyProjectileFrameId.TorizoLandingDustLeftDustPuff,
        DustPuffSmall:        EnemyProjectileFrameId.TorizoLandingDustLeftDustPuffSmall,
        DustPuffThin:         EnemyProjectileFrameId.TorizoLandingDustLeftDustPuffThin,
        DustPuffFaint:        EnemyProjectileFrameId.TorizoLandingDustLeftDustPuffFaint,
        EggWhole:             EnemyProjectileFrameId.GoldenTorizoEggWholeLeft,
        EggCracked:           EnemyProjectileFrameId.GoldenTorizoEggCrackedLeft,
        EggSplitting:         EnemyProjectileFrameId.GoldenTorizoEggSplittingLeft,
        EggHatching:          EnemyProjectileFrameId.GoldenTorizoEggHatchingLeft,
        HatchlingClawsRaised: EnemyProjectileFrameId.GoldenTorizoHatchlingLeftClawsRaised,
        HatchlingClawsLowered: EnemyProjectileFrameId.GoldenTorizoHatchlingLeftClawsLowered,
        HatchlingHunched:     EnemyProjectileFrameId.GoldenTorizoHatchlingLeftHunched,
        HatchlingCrumbling:   EnemyProjectileFrameId.GoldenTorizoHatchlingLeftCrumbling,
        HatchlingCollapsing:  EnemyProjectileFrameId.GoldenTorizoHatchlingLeftCollapsing,
        HatchlingSlumped:     EnemyProjectileFrameId.GoldenTorizoHatchlingLeftSlumped,
        HatchlingRemains:     EnemyProjectileFrameId.GoldenTorizoHatchlingLeftRemains,
        HatchlingRemainsFlat: EnemyProjectileFrameId.GoldenTorizoHatchlingLeftRemainsFlat,
        SuperMissileDownForward: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingDownLeft,
        SuperMissileForward: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingLeft,
        SuperMissileUpForward: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingUpLeft,
        SuperMissileUpBack:  EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingUpRight,
        SuperMissileBack:    EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingRight,
        SuperMissileDownBack: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingDownRight);

    /// <summary>
    /// Facing-right set, built as the mirror of Left: each sonic boom, orb, dust, egg and hatchling
    /// field swaps Left for Right in its frame name, and the six super missile fields swap screen
    /// directions, so SuperMissileForward is PointingRight and SuperMissileUpBack is
    /// PointingUpLeft. Because Forward and Back are taken relative to facing, a caller that asks
    /// for SuperMissileUpForward gets the frame pointing up toward the way the boss faces on either
    /// side. A new field must be filled in both sets with the names kept in this mirrored pairing.
    /// </summary>
    internal static TorizoProjectileSide Right { get; } = new(
        SonicBoomSmall:       EnemyProjectileFrameId.TorizoSonicBoomRightSmall,
        SonicBoomMedium:      EnemyProjectileFrameId.TorizoSonicBoomRightMedium,
        SonicBoomLarge:       EnemyProjectileFrameId.TorizoSonicBoomRightLarge,
        ChozoOrb:             EnemyProjectileFrameId.TorizoChozoOrbFacingRight,
        DustPuff:             EnemyProjectileFrameId.TorizoLandingDustRightDustPuff,
        DustPuffSmall:        EnemyProjectileFrameId.TorizoLandingDustRightDustPuffSmall,
        DustPuffThin:         EnemyProjectileFrameId.TorizoLandingDustRightDustPuffThin,
        DustPuffFaint:        EnemyProjectileFrameId.TorizoLandingDustRightDustPuffFaint,
        EggWhole:             EnemyProjectileFrameId.GoldenTorizoEggWholeRight,
        EggCracked:           EnemyProjectileFrameId.GoldenTorizoEggCrackedRight,
        EggSplitting:         EnemyProjectileFrameId.GoldenTorizoEggSplittingRight,
        EggHatching:          EnemyProjectileFrameId.GoldenTorizoEggHatchingRight,
        HatchlingClawsRaised: EnemyProjectileFrameId.GoldenTorizoHatchlingRightClawsRaised,
        HatchlingClawsLowered: EnemyProjectileFrameId.GoldenTorizoHatchlingRightClawsLowered,
        HatchlingHunched:     EnemyProjectileFrameId.GoldenTorizoHatchlingRightHunched,
        HatchlingCrumbling:   EnemyProjectileFrameId.GoldenTorizoHatchlingRightCrumbling,
        HatchlingCollapsing:  EnemyProjectileFrameId.GoldenTorizoHatchlingRightCollapsing,
        HatchlingSlumped:     EnemyProjectileFrameId.GoldenTorizoHatchlingRightSlumped,
        HatchlingRemains:     EnemyProjectileFrameId.GoldenTorizoHatchlingRightRemains,
        HatchlingRemainsFlat: EnemyProjectileFrameId.GoldenTorizoHatchlingRightRemainsFlat,
        SuperMissileDownForward: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingDownRight,
        SuperMissileForward: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingRight,
        SuperMissileUpForward: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingUpRight,
        SuperMissileUpBack:  EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingUpLeft,
        SuperMissileBack:    EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingLeft,
        SuperMissileDownBack: EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingDownLeft);
}
