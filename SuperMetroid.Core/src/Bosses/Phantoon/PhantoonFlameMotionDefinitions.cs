/*
 * Tuning constants for Phantoon flame motion: intro circle timing and radius, per-update radius
 * growth and turn rates, gravity, and the rain sound.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal static partial class PhantoonFlameMotionDefinitions
{
    internal const int IntroCircleHoldUpdates = 181;

    internal const int IntroCircleRadius = 48;

    internal const int SpiralRadiusStep = 2;

    internal const int RageRadiusStep = 4;

    /// <summary>
    /// Positive as stored; PhantoonFlameSpawns.RageTurnPerUpdate negates it for flames that do not
    /// turn clockwise.
    /// </summary>
    internal static readonly TrigonometryAngle RageTurnPerUpdate = new(2);

    /// <summary>
    /// One sixteenth of a pixel, held as a signed 8.8 fixed-point value.
    /// </summary>
    internal static readonly SignedEightEight FlameGravity = SignedEightEight.FromPixelFraction(1, 16);

    internal static readonly TrigonometryAngle SpiralTurnPerUpdate = new(2);

    internal static readonly TrigonometryAngle StartingTurnPerUpdate = new(1);

    internal static readonly SoundRequestPriority RainSoundPriority = SoundRequestPriority.Normal;

    internal static SoundEffectId RainFallSound => RoomSound.PhantoonFlame;
}
