using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The CeresFlight family's frames: the flight's stars, asteroids, the station under attack and the vortex.
/// </summary>
internal static partial class CeresFlightSpriteDefinitions
{
    /// <summary>
    /// Listing order is the frame sequence. The stock part counts are data the repository lacks:
    /// each frame takes one.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("station-under-attack", CinematicSpritePose.StationUnderAttack, 1),
        new("small-asteroid", CinematicSpritePose.SmallAsteroid, 1),
        new("vortex-bright-sparks", CinematicSpritePose.VortexBrightSparks, 1),
        new("vortex-faint-sparks", CinematicSpritePose.VortexFaintSparks, 1),
        new("flight-stars", CinematicSpritePose.FlightStars, 1),
        new("large-asteroid", CinematicSpritePose.LargeAsteroid, 1),
    ];
}
