using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Projectiles;
using static SuperMetroid.Core.Spatial.RotationAngle;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>Grapple firing launch and origin definitions.</summary>
/// <remarks>Launch velocities match the firing projectile-like family; origins match the two authored origin switches.</remarks>
/// <include file="../../../../Docs/Core/Samus/Grapple.xml" path="Core/Samus/Grapple/GrappleFiringDefinitions" />
internal static partial class GrappleFiringDefinitions
{
    /// <remarks>Cardinal segment speed.</remarks>
    internal static readonly SignedEightEight CardinalSpeed = SignedEightEight.FromPixelFraction(0x2FD, 0x40);

    /// <remarks>Diagonal segment speed.</remarks>
    internal static readonly SignedEightEight DiagonalSpeed = SignedEightEight.FromPixelFraction(0x21F, 0x40);

    /// <summary>
    /// Entries are positional, in the same direction order as StandingOrigins. Negative Y is up.
    /// The angle follows the velocity: Zero points down, QuarterTurn left, HalfTurn up,
    /// ThreeQuarterTurn right, and each diagonal adds an EighthTurn. Both down-facing entries share
    /// one downward launch, and the first and last entries share one upward launch.
    /// </summary>
    internal static readonly SamusProjectileDirectionMap<GrappleLaunchDefinition> Launches = new(
        new GrappleLaunchDefinition(new(SignedEightEight.Zero, -CardinalSpeed), HalfTurn),
        new GrappleLaunchDefinition(new(DiagonalSpeed, -DiagonalSpeed), HalfTurn + EighthTurn),
        new GrappleLaunchDefinition(new(CardinalSpeed, SignedEightEight.Zero), ThreeQuarterTurn),
        new GrappleLaunchDefinition(new(DiagonalSpeed, DiagonalSpeed), ThreeQuarterTurn + EighthTurn),
        new GrappleLaunchDefinition(new(SignedEightEight.Zero, CardinalSpeed), Zero),
        new GrappleLaunchDefinition(new(SignedEightEight.Zero, CardinalSpeed), Zero),
        new GrappleLaunchDefinition(new(-DiagonalSpeed, DiagonalSpeed), EighthTurn),
        new GrappleLaunchDefinition(new(-CardinalSpeed, SignedEightEight.Zero), QuarterTurn),
        new GrappleLaunchDefinition(new(-DiagonalSpeed, -DiagonalSpeed), QuarterTurn + EighthTurn),
        new GrappleLaunchDefinition(new(SignedEightEight.Zero, -CardinalSpeed), HalfTurn));

    // Fire origin relative to Samus, per aim direction (the two authored "set beam coords" switches).
    internal static readonly SamusProjectileDirectionMap<Offset16<RoomPixels>> StandingOrigins = new(
        new(2, -16), new(10, -12), new(2, 2), new(10, 0),
        new(3, 6), new(-4, 6), new(-10, 0), new(-2, 2), new(-10, -12), new(-2, -16));

    /// <summary>
    /// The with expression copies all ten standing origins and replaces only Right and Left.
    /// Editing any other standing origin therefore changes the running origin as well. For example,
    /// standing Right is (2, 2) and running Right is (2, -2).
    /// </summary>
    internal static readonly SamusProjectileDirectionMap<Offset16<RoomPixels>> RunningOrigins = StandingOrigins with
    {
        // Running moves the horizontal-facing origins four pixels up.
        Right = new(2, -2),
        Left = new(-2, -2),
    };
}
