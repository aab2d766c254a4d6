using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Named rates and durations from the death sequence (CS-107, CS-108).
/// </summary>
public static partial class SamusDeathSequenceDefinitions
{
    /// <summary>Duration of the first explosion before the flash begins.</summary>
    public const int PreFlashFrameCount = 16;
    /// <summary>Duration of the flash itself.</summary>
    public const int FlashFrameCount = 60;
    /// <summary>Wrapped-counter intervals, in frames (CS-039).</summary>
    public const int FirstFlashShadeUpdates = 3, SecondFlashShadeUpdates = 1;
    /// <summary>The explosions' fixed palette whiteout values (CS-108).</summary>
    public const int BrightestExplosionWhiteoutShade = 20, FinalWhiteoutShade = 21;
    /// <summary>The old state's one-time pose-frame hold on <i>entry</i> (CS-104, AD-198).</summary>
    public const int InitialFrameHold = 2;

    /// <summary>
    /// These must stay declared above InitialFrames: static initializers run in textual order, so
    /// the table would otherwise read them before they are set. Glitch-ball deaths start at frame 0
    /// of Main.
    /// </summary>
    internal static SamusAnimationFrame GlitchBallStart { get; } = new(SamusAnimationSegmentName.Main, 0);
    /// <summary>
    /// All morph-ball and spring-ball types share this frame, one past the glitch-ball start in the
    /// same Main segment, while upright starts use the Cycle segment.
    /// </summary>
    internal static SamusAnimationFrame BallStart { get; } = new(SamusAnimationSegmentName.Main, 1);
    /// <summary>Anything standing or airborne starts a death from its upright frame.</summary>
    internal static SamusAnimationFrame UprightStart { get; } = new(SamusAnimationSegmentName.Cycle, 0);

    /// <summary>
    /// The frame a death sequence enters on, decided once at entry by the movement state it interrupted (CS-104).
    /// </summary>
    internal static readonly IdentityTable<SamusMovementType, SamusAnimationFrame> InitialFrames = new(
        new Dictionary<SamusMovementType, SamusAnimationFrame>
        {
            [SamusMovementType.MorphBallGround] = BallStart,
            [SamusMovementType.MorphBallFalling] = BallStart,
            [SamusMovementType.SpringBallGround] = BallStart,
            [SamusMovementType.SpringBallInAir] = BallStart,
            [SamusMovementType.SpringBallFalling] = BallStart,
            [SamusMovementType.GlitchBall] = GlitchBallStart,
            [SamusMovementType.GlitchBallKnockback] = GlitchBallStart,
            [SamusMovementType.Standing] = UprightStart,
            [SamusMovementType.Running] = UprightStart,
            [SamusMovementType.NormalJumping] = UprightStart,
            [SamusMovementType.SpinJumping] = UprightStart,
            [SamusMovementType.Crouching] = UprightStart,
            [SamusMovementType.Falling] = UprightStart,
            [SamusMovementType.Knockback] = UprightStart,
            [SamusMovementType.CompactAirborne] = UprightStart,
            [SamusMovementType.TurningOnGround] = UprightStart,
            [SamusMovementType.PostureTransition] = UprightStart,
            [SamusMovementType.Moonwalking] = UprightStart,
            [SamusMovementType.WallJumping] = UprightStart,
            [SamusMovementType.RanIntoWall] = UprightStart,
            [SamusMovementType.Grappling] = UprightStart,
            [SamusMovementType.TurningRisingOrAimedCrouched] = UprightStart,
            [SamusMovementType.TurningWhileFalling] = UprightStart,
            [SamusMovementType.DamageBoost] = UprightStart,
            [SamusMovementType.DraygonHeld] = UprightStart,
            [SamusMovementType.Special] = UprightStart,
        });
}

/// <summary>Picks the frame a death sequence enters on (CS-104, AD-198).</summary>
internal static partial class SamusDeathSequenceFrames
{
    /// <summary>The fixed starting frame for the movement state that was interrupted (CS-104, AD-198).</summary>
    internal static SamusAnimationFrame InitialFrame(SamusMovementType movement)
        => SamusDeathSequenceDefinitions.InitialFrames[movement];
}
