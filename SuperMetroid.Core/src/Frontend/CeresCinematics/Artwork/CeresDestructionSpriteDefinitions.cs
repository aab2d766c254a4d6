using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The Ceres destruction scene's cinematic sprite poses.
/// </summary>
public static partial class CeresDestructionSpriteDefinitions
{
    #region Sheets

    /// <summary>
    /// The destruction cutscene's sprite poses, in draw order.
    /// </summary>
    public static IReadOnlyList<CinematicSpritePose> Poses { get; } =
    [
        CinematicSpritePose.StationUnderAttackLargeAsteroid,
        CinematicSpritePose.PlanetZebes,
        CinematicSpritePose.PlanetZebesTitle,
        CinematicSpritePose.ZebesStarsUpperLeft,
        CinematicSpritePose.ZebesStarsUpperRight,
        CinematicSpritePose.ZebesStarsLowerLeft,
        CinematicSpritePose.ZebesStarsLowerRight,
        CinematicSpritePose.SmallExplosionSpark,
        CinematicSpritePose.SmallExplosionFlare,
        CinematicSpritePose.SmallExplosionFireball,
        CinematicSpritePose.SmallExplosionHollowing,
        CinematicSpritePose.SmallExplosionRing,
        CinematicSpritePose.SmallExplosionFadingRing,
        CinematicSpritePose.LargeBlastFireballCluster,
        CinematicSpritePose.LargeBlastBreakingCluster,
        CinematicSpritePose.LargeBlastScatteringEmbers,
        CinematicSpritePose.LargeBlastFadingEmbers,
        CinematicSpritePose.StationBlastFlare,
        CinematicSpritePose.StationBlastFireball,
        CinematicSpritePose.StationBlastBursting,
        CinematicSpritePose.StationBlastRingedFireball,
        CinematicSpritePose.StationBlastRing,
        CinematicSpritePose.StationBlastFadingRing,
        CinematicSpritePose.ZebesJapaneseTitle,
    ];

    #endregion
}
