using System.Collections.Generic;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

// Original actor parameters for the two Ceres flight scenes.
// Each definition property builds a fresh value, so static configuration
// stays separate from mutable playback state.
static partial class CeresFlightActorDefinitions
{
    /// <summary>
    /// Only the front stars have a starting velocity (-4 pixels); every rear-view actor starts at
    /// zero.
    /// </summary>
    public static readonly SignedEightEight FrontStarAcceleration =
        SignedEightEight.FromPixelFraction(1, 2);

    public static readonly Offset16<ScreenPixels> FrontStarsStart = new(112, 87);

    /// <summary>
    /// Shared by MovingVortex and RearStars so the rear stars drift with the vortex. Changing it
    /// moves both.
    /// </summary>
    private static SignedSixteenSixteen VortexHorizontalDelta { get; } =
        -SignedSixteenSixteen.FromPixelFraction(1, 8);

    /// <summary>
    /// RearStars is built from this with `with`, so its animation, colouring and final flag follow
    /// any change here.
    /// </summary>
    public static CeresFlightActorDefinition FrontStars => new(
        CeresAnimation.Stars, CeresSpriteColouring.SpaceObjects,
        SignedEightEight.FromPixels(-4), SignedSixteenSixteen.Zero, false);

    /// <summary>
    /// Rear-view drift rates go from fastest to slowest: large asteroids 1/4 pixel, station 1/16,
    /// small asteroids 1/32.
    /// </summary>
    internal static CeresFlightActorDefinition LargeAsteroids => new(
        CeresAnimation.LargeAsteroid, CeresSpriteColouring.SpaceObjects,
        SignedEightEight.Zero, SignedSixteenSixteen.FromPixelFraction(1, 4), true);

    internal static CeresFlightActorDefinition StationUnderAttack => new(
        CeresAnimation.StationUnderAttack, CeresSpriteColouring.Station,
        SignedEightEight.Zero, SignedSixteenSixteen.FromPixelFraction(1, 16), true);

    internal static CeresFlightActorDefinition SmallAsteroids => new(
        CeresAnimation.SmallAsteroid, CeresSpriteColouring.SpaceObjects,
        SignedEightEight.Zero, SignedSixteenSixteen.FromPixelFraction(1, 32), true);

    internal static CeresFlightActorDefinition MovingVortex => new(
        CeresAnimation.Vortex, CeresSpriteColouring.SpaceObjects,
        SignedEightEight.Zero, VortexHorizontalDelta, false);

    // The rear stars reuse the front stars, without initial velocity and
    // drifting with the vortex.
    internal static CeresFlightActorDefinition RearStars =>
        FrontStars with
        {
            InitialVelocity = SignedEightEight.Zero,
            HorizontalDelta = VortexHorizontalDelta,
        };

    // Spawn order of the rear-view actors.
    internal static IReadOnlyList<CeresRearViewActorRole> RearViewSpawnOrder { get; } =
    [
        CeresRearViewActorRole.LargeAsteroids,
        CeresRearViewActorRole.StationUnderAttack,
        CeresRearViewActorRole.SmallAsteroids,
        CeresRearViewActorRole.Vortex,
        CeresRearViewActorRole.RearStars,
    ];
}
