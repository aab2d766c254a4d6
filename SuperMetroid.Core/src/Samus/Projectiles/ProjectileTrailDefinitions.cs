using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The segments an in-flight shot's <b>afterimage trail</b> draws on its left and right sides, per
/// <see cref="SamusBeamCombination"/>, for uncharged and charged shots, plus the missile trails.
/// </summary>
public static partial class ProjectileTrailDefinitions
{
    // The missile trail: a missile segment on the left, no sparkle on the right.
    internal static readonly ProjectileTrailAnimations MissileTrail =
        new(ProjectileTrailSegment.Missile, ProjectileTrailSegment.EndsWithoutSparkle);

    // The spazer attack's trail: the ice segment on both sides.
    internal static readonly ProjectileTrailAnimations SpazerAttackTrail =
        new(ProjectileTrailSegment.LeftIce, ProjectileTrailSegment.LeftIce);

    // The uncharged group.
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, ProjectileTrailAnimations>
        UnchargedBeamTrails = new Dictionary<SamusBeamCombination, ProjectileTrailAnimations>
        {
            [SamusBeamCombination.Power] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.Wave] = new(ProjectileTrailSegment.Wave,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.Ice] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.IceWave] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.Spazer] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerIce] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.SpazerIceWave] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.Plasma] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.PlasmaWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.PlasmaIce] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.PlasmaIceWave] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.SpazerPlasma] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerPlasmaWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerPlasmaIce] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerPlasmaIceWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
        };

    // The charged group.
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, ProjectileTrailAnimations>
        ChargedBeamTrails = new Dictionary<SamusBeamCombination, ProjectileTrailAnimations>
        {
            [SamusBeamCombination.Power] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.Wave] = new(ProjectileTrailSegment.Wave, ProjectileTrailSegment.Wave),
            [SamusBeamCombination.Ice] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.IceWave] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.Spazer] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerIce] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.SpazerIceWave] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.Plasma] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.PlasmaWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.PlasmaIce] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.PlasmaIceWave] = new(ProjectileTrailSegment.LeftIce,
                ProjectileTrailSegment.RightIce),
            [SamusBeamCombination.SpazerPlasma] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerPlasmaWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerPlasmaIce] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
            [SamusBeamCombination.SpazerPlasmaIceWave] = new(ProjectileTrailSegment.EndsWithoutSparkle,
                ProjectileTrailSegment.EndsWithoutSparkle),
        };
}
