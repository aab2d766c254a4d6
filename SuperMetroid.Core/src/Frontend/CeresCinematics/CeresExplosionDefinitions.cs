/*
 * Holds fixed data for the Ceres explosions: offsets in screen pixels, each with a frame delay,
 * for an opening and a closing wave; a set of offsets for repeated blasts; and one actor
 * definition for each explosion animation.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class CeresExplosionDefinitions
{
    internal const int RepeatingBlastDelayFrames = 1;

    /// <summary>
    /// Delays rise 1, 16, 32, 48, 64, and the four corners come before the centre offset (0, 0).
    /// </summary>
    internal static IReadOnlyList<CeresExplosionPlacement> InitialWave { get; } =
    [
        new(new Offset16<ScreenPixels>(16, -16), 1),
        new(new Offset16<ScreenPixels>(-16, 16), 16),
        new(new Offset16<ScreenPixels>(16, 16), 32),
        new(new Offset16<ScreenPixels>(-16, -16), 48),
        new(new Offset16<ScreenPixels>(0, 0), 64),
    ];

    /// <summary>
    /// Offsets only, with no delay of their own, unlike the two waves.
    /// </summary>
    internal static IReadOnlyList<Offset16<ScreenPixels>> RepeatingBlastPlaces { get; } =
    [
        new(14, -8),
        new(8, 12),
        new(-16, 12),
        new(-8, -14),
        new(0, 0),
        new(16, 14),
    ];

    /// <summary>
    /// The delays 1, 4, 8, 16 put the later placements further apart in time.
    /// </summary>
    internal static IReadOnlyList<CeresExplosionPlacement> FinalWave { get; } =
    [
        new(new Offset16<ScreenPixels>(8, -4), 1),
        new(new Offset16<ScreenPixels>(12, 8), 4),
        new(new Offset16<ScreenPixels>(-8, -10), 8),
        new(new Offset16<ScreenPixels>(-12, 12), 16),
    ];

    /// <summary>
    /// Expression-bodied, so each read builds a new definition instead of sharing one instance.
    /// </summary>
    public static CinematicActorDefinition<CeresAnimation> SpawnerActor =>
        new(CeresAnimation.ExplosionSpawner);

    public static CinematicActorDefinition<CeresAnimation> InitialActor =>
        new(CeresAnimation.SmallExplosion);

    public static CinematicActorDefinition<CeresAnimation> RepeatingActor =>
        new(CeresAnimation.RepeatingSmallExplosion);

    public static CinematicActorDefinition<CeresAnimation> FinalWaveActor =>
        new(CeresAnimation.LargeExplosion);

    public static CinematicActorDefinition<CeresAnimation> StationBlastActor =>
        new(CeresAnimation.StationBlast);
}
