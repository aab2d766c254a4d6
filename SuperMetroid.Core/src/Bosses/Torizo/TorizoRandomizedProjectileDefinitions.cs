using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Launch presets for the chozo-orb and egg projectiles: the left- and
/// right-moving animations, the body-origin <see cref="Offset16{TCoordinateSpace}"/>
/// the projectile spawns at, and its base velocity.
/// </summary>
internal static partial class TorizoRandomizedProjectileDefinitions {
    /// <summary>
    /// In eight-eight raw units, 25/16 is 400 and -13/8 is -416, so 1.5625 and -1.625 pixels.
    /// </summary>
    internal static TorizoLaunch BombChozoOrb { get; } = new(
        TorizoProjectileSegment.ChozoOrbMovingLeft,
        TorizoProjectileSegment.ChozoOrbMovingRight,
        new Offset16<RoomPixels>(27, -40),
        new PixelVelocity<RoomPixels>(
            SignedEightEight.FromPixelFraction(25, 16),
            SignedEightEight.FromPixelFraction(-13, 8)));
    /// <summary>
    /// Same spawn offset as the bomb orb, but slower across (raw 256) and steeper vertically (-7/4,
    /// raw -448).
    /// </summary>
    internal static TorizoLaunch GoldenChozoOrb { get; } = new(
        TorizoProjectileSegment.ChozoOrbMovingLeft,
        TorizoProjectileSegment.ChozoOrbMovingRight,
        new Offset16<RoomPixels>(27, -40),
        new PixelVelocity<RoomPixels>(
            SignedEightEight.FromPixels(1),
            SignedEightEight.FromPixelFraction(-7, 4)));
    /// <summary>
    /// The egg is slower than either orb: 1/2 (raw 128) and -3/2 (raw -384).
    /// </summary>
    internal static TorizoLaunch GoldenEgg { get; } = new(
        TorizoProjectileSegment.EggBouncingLeft,
        TorizoProjectileSegment.EggBouncingRight,
        new Offset16<RoomPixels>(16, -1),
        new PixelVelocity<RoomPixels>(
            SignedEightEight.FromPixelFraction(1, 2),
            SignedEightEight.FromPixelFraction(-3, 2)));
}
