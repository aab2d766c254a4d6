/*
 * Collects Torizo's motion tuning for the boss and its projectiles: plain int counts and offsets,
 * SignedEightEight speeds built from whole pixels or pixel fractions, and headings on a 256-step
 * circle.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Named motion values for Torizo and its projectiles.
/// </summary>
internal static partial class TorizoMotionDefinitions
{
    /// <summary>
    /// These are plain ints, not SignedEightEight values, and the three whose names end in Offset
    /// or Centre all equal 8.
    /// </summary>
    internal const int LandingQuakeUpdates = 32;
    internal const int InitialDroolLift = 5;
    internal const int InitialDroolSideOffset = 8;
    internal const int DroolSpreadCentre = 8;
    internal const int EyeBeamSpreadCentre = 8;
    internal const int EggHatchUpdates = 67;

    /// <summary>
    /// FromPixels takes whole pixels and FromPixelFraction a numerator over a denominator; at 16
    /// pixels this is the largest SignedEightEight value here.
    /// </summary>
    internal static readonly SignedEightEight RunawaySpeed =
        SignedEightEight.FromPixels(16);
    internal static readonly SignedEightEight RestingFallSpeed =
        SignedEightEight.FromPixels(1);
    /// <summary>
    /// Rises are negative and gravities positive, so gravity works against them; -23/4 = -5.75
    /// pixels is 36.8 times LeapGravity's 5/32 = 0.15625.
    /// </summary>
    internal static readonly SignedEightEight ForwardLeapRise =
        SignedEightEight.FromPixelFraction(-23, 4);
    internal static readonly SignedEightEight ForwardLeapSideSpeed =
        SignedEightEight.FromPixels(2);
    /// <summary>
    /// -9/2 = -4.5 pixels is lower than the forward leap's rise, but it is paired with a side speed
    /// of 3 instead of 2.
    /// </summary>
    internal static readonly SignedEightEight BackwardJumpRise =
        SignedEightEight.FromPixelFraction(-9, 2);
    internal static readonly SignedEightEight BackwardJumpSideSpeed =
        SignedEightEight.FromPixels(3);
    internal static readonly SignedEightEight LeapGravity =
        SignedEightEight.FromPixelFraction(5, 32);
    internal static readonly SignedEightEight SonicBoomLaunchSpeed =
        SignedEightEight.FromPixelFraction(39, 16);
    internal static readonly SignedEightEight DroolDrag =
        SignedEightEight.FromPixelFraction(1, 64);
    /// <summary>
    /// 3/256, about 0.0117 pixels, is the smallest fraction in the class.
    /// </summary>
    internal static readonly SignedEightEight DroolPastRestDrift =
        SignedEightEight.FromPixelFraction(3, 256);
    internal static readonly SignedEightEight BombOrbGravity =
        SignedEightEight.FromPixelFraction(9, 128);
    internal static readonly SignedEightEight GoldenOrbGravity =
        SignedEightEight.FromPixelFraction(3, 32);
    /// <summary>
    /// Shares 1/16 = 0.0625 with SonicBoomAcceleration, but the fields are separate, so either can
    /// be retuned alone.
    /// </summary>
    internal static readonly SignedEightEight DroolAndMissileGravity =
        SignedEightEight.FromPixelFraction(1, 16);
    internal static readonly SignedEightEight SonicBoomAcceleration =
        SignedEightEight.FromPixelFraction(1, 16);
    internal static readonly SignedEightEight EggAcceleration =
        SignedEightEight.FromPixelFraction(3, 16);
    internal static readonly SignedEightEight StatueGravity =
        SignedEightEight.FromPixelFraction(5, 32);
    internal static readonly SignedEightEight GoldenOrbBounceDrag =
        SignedEightEight.FromPixelFraction(1, 4);
    internal static readonly SignedEightEight EggHatchingSpeed =
        SignedEightEight.FromPixels(1);
    internal static readonly SignedEightEight EggBounceDrag =
        SignedEightEight.FromPixelFraction(1, 8);
    internal static readonly SignedEightEight SettledBounceSpeed =
        SignedEightEight.FromPixelFraction(1, 2);
    internal static readonly SignedEightEight InitialDroolSlowestFall =
        SignedEightEight.FromPixelFraction(49, 256);

    /// <summary>Right-facing drool heading: 256 * 45 degrees / 360 degrees.</summary>
    internal static readonly TrigonometryAngle DroolHeadingFacingRight =
        new(32);

    /// <summary>Left-facing drool heading: 256 * 315 degrees / 360 degrees.</summary>
    internal static readonly TrigonometryAngle DroolHeadingFacingLeft =
        new(224);

    /// <summary>
    /// The drool headings 32 and 224 add to 256, so each is the other negated on the 256-step
    /// circle; this speed is one whole pixel.
    /// </summary>
    internal static readonly SignedEightEight DroolLaunchSpeed =
        SignedEightEight.FromPixels(1);

    /// <summary>Right-facing eye-beam heading: 256 * 135 degrees / 360 degrees.</summary>
    internal static readonly TrigonometryAngle EyeBeamHeadingFacingRight =
        new(96);

    /// <summary>Left-facing eye-beam heading: 256 * 225 degrees / 360 degrees.</summary>
    internal static readonly TrigonometryAngle EyeBeamHeadingFacingLeft =
        new(160);

    /// <summary>
    /// The eye-beam headings 96 and 160 also add to 256; the beam's 8 pixels is twice the thrown
    /// super missile's 4.
    /// </summary>
    internal static readonly SignedEightEight EyeBeamSpeed =
        SignedEightEight.FromPixels(8);
    internal static readonly SignedEightEight ThrownSuperMissileSpeed =
        SignedEightEight.FromPixels(4);

}
