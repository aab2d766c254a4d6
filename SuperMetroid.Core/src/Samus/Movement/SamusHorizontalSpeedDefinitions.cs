/*
 * Holds fixed horizontal speed settings for Samus, grouped into one lookup table per liquid medium
 * and keyed by movement type. Each SamusHorizontalSpeeds is built from an acceleration, a maximum
 * and a deceleration, in that argument order. The named private values are created once during
 * type initialization and shared by the Air, Water and LavaOrAcid tables, so editing one value
 * changes every entry that names it. ByMedium selects among the three tables by SamusLiquidMedium.
 * WaterSpeedsInAir, DiagonalBombJump and GrappleRelease supply further entries outside those
 * tables. Static initializers in this file run top to bottom, so each table must stay below the
 * values and tables it reads.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// <see cref="SamusHorizontalSpeeds"/> tables by movement type and liquid medium.
/// </summary>
internal static partial class SamusHorizontalSpeedDefinitions
{
    /// <summary>
    /// A const, so its value is copied into every use site at compile time. Four successive
    /// halvings divide a value by sixteen; for example, 2 pixels becomes 1/8 of a pixel.
    /// </summary>
    internal const int LargestSpeedHalvings = 4;
    /// <summary>
    /// Also a const. GrappleRelease below uses the same number, 15, as its whole-pixel maximum.
    /// </summary>
    internal const int LargestWholeDisplacement = 15;

    /// <summary>
    /// Paired with UnboostedExtraRunSpeedCap. The boosted cap of 7 whole pixels is 5 pixels higher
    /// than the unboosted cap of 2.
    /// </summary>
    internal static readonly UnsignedSixteenSixteen BoostedExtraRunSpeedCap =
        UnsignedSixteenSixteen.FromWholePixels(7);

    internal static readonly UnsignedSixteenSixteen UnboostedExtraRunSpeedCap =
        UnsignedSixteenSixteen.FromWholePixels(2);

    /// <summary>
    /// Every Air entry uses this deceleration. At 1/2 pixel it is sixteen times WaterDeceleration
    /// and twice LavaDeceleration.
    /// </summary>
    private static UnsignedSixteenSixteen AirDeceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(1, 2);

    /// <summary>
    /// At 1/32 of a pixel this is the smallest deceleration defined here. It is shared by every
    /// Water entry and has the same value as DiagonalBombJump's deceleration.
    /// </summary>
    private static UnsignedSixteenSixteen WaterDeceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(1, 32);

    /// <summary>
    /// Every LavaOrAcid entry uses this deceleration, so the medium sits between air (1/2) and
    /// water (1/32).
    /// </summary>
    private static UnsignedSixteenSixteen LavaDeceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(1, 4);

    /// <summary>
    /// A zero maximum gives no horizontal top speed. Six movement types in each medium use it:
    /// Standing, Crouching, TurningOnGround, RanIntoWall, TurningRisingOrAimedCrouched and
    /// TurningWhileFalling.
    /// </summary>
    private static UnsignedSixteenSixteen StillMaximum { get; } = UnsignedSixteenSixteen.FromWholePixels(0);

    /// <summary>
    /// Eleven quarters, 2.75 pixels. Running uses it in Air and Water, but LavaOrAcid swaps in
    /// LavaRunningMaximum, which is one whole pixel lower at 7/4.
    /// </summary>
    private static UnsignedSixteenSixteen RunningMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(11, 4);

    private static UnsignedSixteenSixteen LavaRunningMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(7, 4);

    /// <summary>
    /// Five quarters, 1.25 pixels. It is shared by NormalJumping, PostureTransition and Grappling
    /// in every medium, and by SpringBallInAir in every medium as well.
    /// </summary>
    private static UnsignedSixteenSixteen JumpingMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(5, 4);

    /// <summary>
    /// Eleven eighths, 1.375 pixels. WallJumping reuses it in each medium. LavaBallFallingMaximum
    /// has the same value but is kept as a separate property, so the two can be changed
    /// independently.
    /// </summary>
    private static UnsignedSixteenSixteen SpinJumpingMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(11, 8);

    /// <summary>
    /// Used only in the Air table, by MorphBallGround and SpringBallGround. Both liquid tables use
    /// LiquidMorphBallGroundMaximum for those types, which is half a pixel lower.
    /// </summary>
    private static UnsignedSixteenSixteen AirMorphBallGroundMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(13, 4);

    /// <summary>
    /// Equal in value to RunningMaximum (11/4), but a separate property, so liquid morph ball speed
    /// can be tuned without affecting running.
    /// </summary>
    private static UnsignedSixteenSixteen LiquidMorphBallGroundMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(11, 4);

    /// <summary>
    /// One whole pixel. In Air it caps Falling, GlitchBall, MorphBallFalling and SpringBallFalling.
    /// In the liquid tables it caps only Falling and GlitchBall, because the two ball-falling types
    /// use the medium's own ball maximum there.
    /// </summary>
    private static UnsignedSixteenSixteen FallingMaximum { get; } = UnsignedSixteenSixteen.FromWholePixels(1);

    /// <summary>
    /// 1.5 pixels, above FallingMaximum. Water uses it for MorphBallFalling and SpringBallFalling,
    /// so a falling ball in water has a higher horizontal cap than in air.
    /// </summary>
    private static UnsignedSixteenSixteen WaterBallFallingMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(3, 2);

    private static UnsignedSixteenSixteen LavaBallFallingMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(11, 8);

    /// <summary>
    /// Two whole pixels. It caps GlitchBallKnockback and CompactAirborne in every medium, while
    /// GlitchBall itself is capped by FallingMaximum.
    /// </summary>
    private static UnsignedSixteenSixteen GlitchBallMaximum { get; }
        = UnsignedSixteenSixteen.FromWholePixels(2);

    /// <summary>
    /// Five whole pixels. It caps Knockback everywhere and DamageBoost only in Air, where Water and
    /// LavaOrAcid use MoonwalkingMaximum instead. It also caps DraygonHeld and Special in the two
    /// liquid tables.
    /// </summary>
    private static UnsignedSixteenSixteen KnockbackMaximum { get; }
        = UnsignedSixteenSixteen.FromWholePixels(5);

    private static UnsignedSixteenSixteen MoonwalkingMaximum { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(1, 2);

    /// <summary>
    /// Only Running in the Air table uses this 3/16 acceleration. DiagonalBombJump and
    /// GrappleRelease build their own instance with the same fraction rather than reading this
    /// property.
    /// </summary>
    private static UnsignedSixteenSixteen AirRunningAcceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(3, 16);

    /// <summary>
    /// 1/64 of a pixel, one twelfth of AirRunningAcceleration. Both liquid tables use it for
    /// Running, MorphBallGround and the three spring ball types. Only the liquid tables use it for
    /// MorphBallFalling.
    /// </summary>
    private static UnsignedSixteenSixteen LiquidGroundAcceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(1, 64);

    /// <summary>
    /// At 2 whole pixels this is twice FallingMaximum, the cap that GlitchBall pairs it with, and
    /// equal to GlitchBallMaximum, the cap used by GlitchBallKnockback.
    /// </summary>
    private static UnsignedSixteenSixteen GlitchBallAcceleration { get; }
        = UnsignedSixteenSixteen.FromWholePixels(2);

    private static UnsignedSixteenSixteen KnockbackAcceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(3, 2);

    /// <summary>
    /// The 3/4 acceleration used by every entry that names no more specific acceleration, which
    /// covers most entries in each table.
    /// </summary>
    private static UnsignedSixteenSixteen DefaultAcceleration { get; }
        = UnsignedSixteenSixteen.FromPixelFraction(3, 4);

    /// <summary>
    /// Keyed by the 24 movement types other than DraygonHeld and Special. Indexing this table with
    /// either of those two keys throws KeyNotFoundException, while TryGetValue returns false.
    /// WaterSpeedsInAir holds water values for exactly those two keys.
    /// </summary>
    internal static IReadOnlyDictionary<SamusMovementType, SamusHorizontalSpeeds> Air { get; } =
        new Dictionary<SamusMovementType, SamusHorizontalSpeeds>
        {
            [SamusMovementType.Standing] = new(
                DefaultAcceleration,
                StillMaximum,
                AirDeceleration),
            [SamusMovementType.Running] = new(
                AirRunningAcceleration,
                RunningMaximum,
                AirDeceleration),
            [SamusMovementType.NormalJumping] = new(
                DefaultAcceleration,
                JumpingMaximum,
                AirDeceleration),
            [SamusMovementType.SpinJumping] = new(
                DefaultAcceleration,
                SpinJumpingMaximum,
                AirDeceleration),
            [SamusMovementType.MorphBallGround] = new(
                DefaultAcceleration,
                AirMorphBallGroundMaximum,
                AirDeceleration),
            [SamusMovementType.Crouching] = new(
                DefaultAcceleration,
                StillMaximum,
                AirDeceleration),
            [SamusMovementType.Falling] = new(
                DefaultAcceleration,
                FallingMaximum,
                AirDeceleration),
            [SamusMovementType.GlitchBall] = new(
                GlitchBallAcceleration,
                FallingMaximum,
                AirDeceleration),
            [SamusMovementType.MorphBallFalling] = new(
                DefaultAcceleration,
                FallingMaximum,
                AirDeceleration),
            [SamusMovementType.GlitchBallKnockback] = new(
                GlitchBallAcceleration,
                GlitchBallMaximum,
                AirDeceleration),
            [SamusMovementType.Knockback] = new(
                KnockbackAcceleration,
                KnockbackMaximum,
                AirDeceleration),
            [SamusMovementType.CompactAirborne] = new(
                DefaultAcceleration,
                GlitchBallMaximum,
                AirDeceleration),
            [SamusMovementType.TurningOnGround] = new(
                DefaultAcceleration,
                StillMaximum,
                AirDeceleration),
            [SamusMovementType.PostureTransition] = new(
                DefaultAcceleration,
                JumpingMaximum,
                AirDeceleration),
            [SamusMovementType.Moonwalking] = new(
                DefaultAcceleration,
                MoonwalkingMaximum,
                AirDeceleration),
            [SamusMovementType.SpringBallGround] = new(
                DefaultAcceleration,
                AirMorphBallGroundMaximum,
                AirDeceleration),
            [SamusMovementType.SpringBallInAir] = new(
                DefaultAcceleration,
                JumpingMaximum,
                AirDeceleration),
            [SamusMovementType.SpringBallFalling] = new(
                DefaultAcceleration,
                FallingMaximum,
                AirDeceleration),
            [SamusMovementType.WallJumping] = new(
                DefaultAcceleration,
                SpinJumpingMaximum,
                AirDeceleration),
            [SamusMovementType.RanIntoWall] = new(
                DefaultAcceleration,
                StillMaximum,
                AirDeceleration),
            [SamusMovementType.Grappling] = new(
                DefaultAcceleration,
                JumpingMaximum,
                AirDeceleration),
            [SamusMovementType.TurningRisingOrAimedCrouched] = new(
                DefaultAcceleration,
                StillMaximum,
                AirDeceleration),
            [SamusMovementType.TurningWhileFalling] = new(
                DefaultAcceleration,
                StillMaximum,
                AirDeceleration),
            [SamusMovementType.DamageBoost] = new(
                DefaultAcceleration,
                KnockbackMaximum,
                AirDeceleration)
        };

    /// <summary>
    /// Has 26 entries: the Air keys plus DraygonHeld and Special. Besides its deceleration, it
    /// differs from Air in these ways: the liquid acceleration for Running, MorphBallGround and the
    /// spring ball types; liquid ball maxima; and a DamageBoost cap lowered from 5 pixels to 1/2.
    /// </summary>
    internal static IReadOnlyDictionary<SamusMovementType, SamusHorizontalSpeeds> Water { get; } =
        new Dictionary<SamusMovementType, SamusHorizontalSpeeds>
        {
            [SamusMovementType.Standing] = new(
                DefaultAcceleration,
                StillMaximum,
                WaterDeceleration),
            [SamusMovementType.Running] = new(
                LiquidGroundAcceleration,
                RunningMaximum,
                WaterDeceleration),
            [SamusMovementType.NormalJumping] = new(
                DefaultAcceleration,
                JumpingMaximum,
                WaterDeceleration),
            [SamusMovementType.SpinJumping] = new(
                DefaultAcceleration,
                SpinJumpingMaximum,
                WaterDeceleration),
            [SamusMovementType.MorphBallGround] = new(
                LiquidGroundAcceleration,
                LiquidMorphBallGroundMaximum,
                WaterDeceleration),
            [SamusMovementType.Crouching] = new(
                DefaultAcceleration,
                StillMaximum,
                WaterDeceleration),
            [SamusMovementType.Falling] = new(
                DefaultAcceleration,
                FallingMaximum,
                WaterDeceleration),
            [SamusMovementType.GlitchBall] = new(
                GlitchBallAcceleration,
                FallingMaximum,
                WaterDeceleration),
            [SamusMovementType.MorphBallFalling] = new(
                LiquidGroundAcceleration,
                WaterBallFallingMaximum,
                WaterDeceleration),
            [SamusMovementType.GlitchBallKnockback] = new(
                GlitchBallAcceleration,
                GlitchBallMaximum,
                WaterDeceleration),
            [SamusMovementType.Knockback] = new(
                KnockbackAcceleration,
                KnockbackMaximum,
                WaterDeceleration),
            [SamusMovementType.CompactAirborne] = new(
                DefaultAcceleration,
                GlitchBallMaximum,
                WaterDeceleration),
            [SamusMovementType.TurningOnGround] = new(
                DefaultAcceleration,
                StillMaximum,
                WaterDeceleration),
            [SamusMovementType.PostureTransition] = new(
                DefaultAcceleration,
                JumpingMaximum,
                WaterDeceleration),
            [SamusMovementType.Moonwalking] = new(
                DefaultAcceleration,
                MoonwalkingMaximum,
                WaterDeceleration),
            [SamusMovementType.SpringBallGround] = new(
                LiquidGroundAcceleration,
                LiquidMorphBallGroundMaximum,
                WaterDeceleration),
            [SamusMovementType.SpringBallInAir] = new(
                LiquidGroundAcceleration,
                JumpingMaximum,
                WaterDeceleration),
            [SamusMovementType.SpringBallFalling] = new(
                LiquidGroundAcceleration,
                WaterBallFallingMaximum,
                WaterDeceleration),
            [SamusMovementType.WallJumping] = new(
                DefaultAcceleration,
                SpinJumpingMaximum,
                WaterDeceleration),
            [SamusMovementType.RanIntoWall] = new(
                DefaultAcceleration,
                StillMaximum,
                WaterDeceleration),
            [SamusMovementType.Grappling] = new(
                DefaultAcceleration,
                JumpingMaximum,
                WaterDeceleration),
            [SamusMovementType.TurningRisingOrAimedCrouched] = new(
                DefaultAcceleration,
                StillMaximum,
                WaterDeceleration),
            [SamusMovementType.TurningWhileFalling] = new(
                DefaultAcceleration,
                StillMaximum,
                WaterDeceleration),
            [SamusMovementType.DamageBoost] = new(
                DefaultAcceleration,
                MoonwalkingMaximum,
                WaterDeceleration),
            [SamusMovementType.DraygonHeld] = new(
                DefaultAcceleration,
                KnockbackMaximum,
                WaterDeceleration),
            [SamusMovementType.Special] = new(
                DefaultAcceleration,
                KnockbackMaximum,
                WaterDeceleration)
        };

    /// <summary>
    /// Has the same 26 keys and the same pattern as Water, with three differences: Running is
    /// capped at 7/4 rather than 11/4, the ball-falling types use LavaBallFallingMaximum (11/8)
    /// rather than 3/2, and every entry decelerates at 1/4.
    /// </summary>
    internal static IReadOnlyDictionary<SamusMovementType, SamusHorizontalSpeeds> LavaOrAcid { get; } =
        new Dictionary<SamusMovementType, SamusHorizontalSpeeds>
        {
            [SamusMovementType.Standing] = new(
                DefaultAcceleration,
                StillMaximum,
                LavaDeceleration),
            [SamusMovementType.Running] = new(
                LiquidGroundAcceleration,
                LavaRunningMaximum,
                LavaDeceleration),
            [SamusMovementType.NormalJumping] = new(
                DefaultAcceleration,
                JumpingMaximum,
                LavaDeceleration),
            [SamusMovementType.SpinJumping] = new(
                DefaultAcceleration,
                SpinJumpingMaximum,
                LavaDeceleration),
            [SamusMovementType.MorphBallGround] = new(
                LiquidGroundAcceleration,
                LiquidMorphBallGroundMaximum,
                LavaDeceleration),
            [SamusMovementType.Crouching] = new(
                DefaultAcceleration,
                StillMaximum,
                LavaDeceleration),
            [SamusMovementType.Falling] = new(
                DefaultAcceleration,
                FallingMaximum,
                LavaDeceleration),
            [SamusMovementType.GlitchBall] = new(
                GlitchBallAcceleration,
                FallingMaximum,
                LavaDeceleration),
            [SamusMovementType.MorphBallFalling] = new(
                LiquidGroundAcceleration,
                LavaBallFallingMaximum,
                LavaDeceleration),
            [SamusMovementType.GlitchBallKnockback] = new(
                GlitchBallAcceleration,
                GlitchBallMaximum,
                LavaDeceleration),
            [SamusMovementType.Knockback] = new(
                KnockbackAcceleration,
                KnockbackMaximum,
                LavaDeceleration),
            [SamusMovementType.CompactAirborne] = new(
                DefaultAcceleration,
                GlitchBallMaximum,
                LavaDeceleration),
            [SamusMovementType.TurningOnGround] = new(
                DefaultAcceleration,
                StillMaximum,
                LavaDeceleration),
            [SamusMovementType.PostureTransition] = new(
                DefaultAcceleration,
                JumpingMaximum,
                LavaDeceleration),
            [SamusMovementType.Moonwalking] = new(
                DefaultAcceleration,
                MoonwalkingMaximum,
                LavaDeceleration),
            [SamusMovementType.SpringBallGround] = new(
                LiquidGroundAcceleration,
                LiquidMorphBallGroundMaximum,
                LavaDeceleration),
            [SamusMovementType.SpringBallInAir] = new(
                LiquidGroundAcceleration,
                JumpingMaximum,
                LavaDeceleration),
            [SamusMovementType.SpringBallFalling] = new(
                LiquidGroundAcceleration,
                LavaBallFallingMaximum,
                LavaDeceleration),
            [SamusMovementType.WallJumping] = new(
                DefaultAcceleration,
                SpinJumpingMaximum,
                LavaDeceleration),
            [SamusMovementType.RanIntoWall] = new(
                DefaultAcceleration,
                StillMaximum,
                LavaDeceleration),
            [SamusMovementType.Grappling] = new(
                DefaultAcceleration,
                JumpingMaximum,
                LavaDeceleration),
            [SamusMovementType.TurningRisingOrAimedCrouched] = new(
                DefaultAcceleration,
                StillMaximum,
                LavaDeceleration),
            [SamusMovementType.TurningWhileFalling] = new(
                DefaultAcceleration,
                StillMaximum,
                LavaDeceleration),
            [SamusMovementType.DamageBoost] = new(
                DefaultAcceleration,
                MoonwalkingMaximum,
                LavaDeceleration),
            [SamusMovementType.DraygonHeld] = new(
                DefaultAcceleration,
                KnockbackMaximum,
                LavaDeceleration),
            [SamusMovementType.Special] = new(
                DefaultAcceleration,
                KnockbackMaximum,
                LavaDeceleration)
        };

    /// <summary>
    /// Must be declared after Air, Water and LavaOrAcid. The initializer reads those properties,
    /// and an earlier position would capture null for each table.
    /// </summary>
    internal static IdentityTable<SamusLiquidMedium, IReadOnlyDictionary<SamusMovementType, SamusHorizontalSpeeds>>
        ByMedium { get; } =
        new(new Dictionary<SamusLiquidMedium, IReadOnlyDictionary<SamusMovementType, SamusHorizontalSpeeds>>
        {
            [SamusLiquidMedium.Air] = Air,
            [SamusLiquidMedium.Water] = Water,
            [SamusLiquidMedium.LavaOrAcid] = LavaOrAcid
        });

    /// <summary>
    /// Indexes Water during its own initialization, so it must stay below Water, or the lookup runs
    /// against a null table. DraygonHeld takes the water Standing entry, which has a zero maximum.
    /// Special takes the water Running entry: 1/64 acceleration, 2.75 maximum and 1/32
    /// deceleration.
    /// </summary>
    internal static IReadOnlyDictionary<SamusMovementType, SamusHorizontalSpeeds> WaterSpeedsInAir { get; } =
        new Dictionary<SamusMovementType, SamusHorizontalSpeeds>
        {
            [SamusMovementType.DraygonHeld] = Water[SamusMovementType.Standing],
            [SamusMovementType.Special] = Water[SamusMovementType.Running]
        };

    /// <summary>
    /// A standalone entry outside the per-medium tables: 3/16 acceleration, a 3-pixel maximum and
    /// 1/32 deceleration. The same values apply whatever medium Samus is in.
    /// </summary>
    internal static SamusHorizontalSpeeds DiagonalBombJump { get; } = new(
        UnsignedSixteenSixteen.FromPixelFraction(3, 16),
        UnsignedSixteenSixteen.FromWholePixels(3),
        UnsignedSixteenSixteen.FromPixelFraction(1, 32));

    /// <summary>
    /// Standalone like DiagonalBombJump, with the same 3/16 acceleration. Its maximum of 15 whole
    /// pixels is the largest in this class, and it decelerates at 1/16, twice the water rate.
    /// </summary>
    internal static SamusHorizontalSpeeds GrappleRelease { get; } = new(
        UnsignedSixteenSixteen.FromPixelFraction(3, 16),
        UnsignedSixteenSixteen.FromWholePixels(15),
        UnsignedSixteenSixteen.FromPixelFraction(1, 16));
}
