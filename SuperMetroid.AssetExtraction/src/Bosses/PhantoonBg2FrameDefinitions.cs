/*
 * Lists Phantoon's BG2 frames, pairing each EnemyFrameId with its stored name, together with the
 * version and file name of the frames file. The body comes first, then the eye pictures, then the
 * tentacles, then the mouth. Each name spells its id in lower case with underscores between words,
 * and a new entry matches that pattern.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Phantoon's BG2 frames: its body, and the eye, tentacle and mouth pictures drawn onto it.</summary>
internal static partial class PhantoonBg2FrameDefinitions
{
    internal const int Version = 5;
    internal const string FileName = "phantoon-bg2-frames.json";

    /// <summary>
    /// ImmutableCollectionsMarshal.AsImmutableArray wraps the array without copying it. Because the
    /// collection expression's array is held nowhere else, the list cannot change after it is
    /// built.
    /// </summary>
    internal static ImmutableArray<EnemyFrameName> Frames { get; } = ImmutableCollectionsMarshal.AsImmutableArray<EnemyFrameName>([
        new EnemyFrameName(EnemyFrameId.PhantoonBody, "phantoon_body"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeClosed, "phantoon_eye_closed"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeHalfOpen, "phantoon_eye_half_open"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeballCentered, "phantoon_eyeball_centered"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingUp, "phantoon_eye_looking_up"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingDown, "phantoon_eye_looking_down"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingLeft, "phantoon_eye_looking_left"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingRight, "phantoon_eye_looking_right"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingDownLeft, "phantoon_eye_looking_down_left"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingDownRight, "phantoon_eye_looking_down_right"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingUpLeft, "phantoon_eye_looking_up_left"),
        new EnemyFrameName(EnemyFrameId.PhantoonEyeLookingUpRight, "phantoon_eye_looking_up_right"),
        new EnemyFrameName(EnemyFrameId.PhantoonTentaclesNarrow, "phantoon_tentacles_narrow"),
        new EnemyFrameName(EnemyFrameId.PhantoonTentaclesSpreading, "phantoon_tentacles_spreading"),
        new EnemyFrameName(EnemyFrameId.PhantoonTentaclesSpread, "phantoon_tentacles_spread"),
        new EnemyFrameName(EnemyFrameId.PhantoonMouthOpen, "phantoon_mouth_open"),
        new EnemyFrameName(EnemyFrameId.PhantoonMouthHalfOpen, "phantoon_mouth_half_open"),
        new EnemyFrameName(EnemyFrameId.PhantoonMouthNarrow, "phantoon_mouth_narrow"),
    ]);
}
