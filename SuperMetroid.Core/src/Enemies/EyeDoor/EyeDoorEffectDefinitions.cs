using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Enemies.EyeDoor;


/// <summary>
/// The measured numbers the Eye Door effects spend, gathered in one place
/// rather than repeated: origins, launches, smoke placement, animations
/// and the smoke's centre.
/// </summary>
internal static partial class EyeDoorEffectDefinitions
{
    /// <summary>How many pixels above its origin the sweat is spawned.</summary>
    internal const int SweatSplashRise = 4;

    /// <summary>The scattered smoke's animation.</summary>
    internal const DustExplosionAnimation ScatteredSmokeAnimation
        = DustExplosionAnimation.CorpseDustCloud;

    /// <summary>
    /// An expression-bodied property, so each read returns whatever SmokePuffPlacements.CentredBox
    /// gives at that moment rather than a value captured once when the type initialises. It pairs
    /// with ScatteredSmokeAnimation above.
    /// </summary>
    internal static DustExplosionPlacement ScatteredSmokePlacement
        => SmokePuffPlacements.CentredBox;

    /// <summary>The centred smoke's animation.</summary>
    internal const DustExplosionAnimation CenteredSmokeAnimation
        = DustExplosionAnimation.EyeDoorSmokePuff;

    /// <summary>
    /// The centred smoke spawns at a single point, unlike the scattered smoke's centred box. Like
    /// the scattered placement, it is read afresh from SmokePuffPlacements on every access.
    /// </summary>
    internal static DustExplosionPlacement CenteredSmokePlacement
        => SmokePuffPlacements.Point;

    /// <summary>The commit origin of the shot travelling leftwards.</summary>
    internal static readonly Offset16<RoomPixels> LeftShotOrigin = new(-8, 16);

    /// <summary>The commit origin of the shot travelling rightwards.</summary>
    internal static readonly Offset16<RoomPixels> RightShotOrigin = new(24, 16);

    /// <summary>The sweat's commit origin, before the splash's rise.</summary>
    internal static readonly Offset16<RoomPixels> SweatOrigin = new(-8, 16);

    /// <summary>The leftwards sweat's launch, `(−1/4, 2)`.</summary>
    internal static readonly PixelVelocity<RoomPixels> LeftSweatLaunch
        = new(-SignedEightEight.FromPixelFraction(1, 4), SignedEightEight.FromPixels(2));

    /// <summary>The rightwards sweat's launch, `(+1/4, 2)`.</summary>
    internal static readonly PixelVelocity<RoomPixels> RightSweatLaunch
        = new(SignedEightEight.FromPixelFraction(1, 4), SignedEightEight.FromPixels(2));

    /// <summary>The sweat's gravity, 3/64 of a pixel.</summary>
    internal static readonly SignedEightEight SweatGravity = SignedEightEight.FromPixelFraction(3, 64);

    /// <summary>
    /// The death smoke's centre, eight pixels down and across from the
    /// enemy.
    /// </summary>
    internal static readonly Offset16<RoomPixels> SmokeCentre = new(8, 8);

}
