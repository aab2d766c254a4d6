/*
 * Holds the fixed table that ties each numeric Crocomire BG2 frame id to a stable snake_case name,
 * together with the version number that goes with it. CrocomireBg2FrameFiles.Extract reads Frames
 * and Version and hands both, with the cartridge bus, to EnemyBg2FrameFiles.Extract, so the ids
 * and order here are exactly what that extractor receives. Frames is built once, when the class is
 * first used. The collection expression makes a plain array, and
 * ImmutableCollectionsMarshal.AsImmutableArray wraps that array without copying it; because no
 * other reference to the array exists, the list cannot change afterwards. Names follow a body,
 * foot, arm, mouth pattern, so frames 1479–1491 reuse the foot and arm words of the first twelve
 * frames with a mouth state added; for example, 1483 is the near-foot sweeping pose with the mouth
 * gaping.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Supplies the Crocomire's numbered BG2 native frames.
/// </summary>
internal static partial class CrocomireBg2FrameDefinitions
{
    /// <summary>
    /// Passed with Frames to the BG2 frame extractor. It is separate from the version number the
    /// colour file checks.
    /// </summary>
    internal const int Version = 7;
    /// <summary>
    /// Being a const, this string is copied into every place that reads it when that code is
    /// compiled, so a changed value reaches those readers only after they are recompiled.
    /// </summary>
    internal const string FileName = "crocomire-bg2-frames.json";

    /// <summary>
    /// Ids run from 1455 to 1496 with no gaps, 42 frames in all. The near-foot set (1455–1460) and
    /// the far-foot set (1461–1466) share one arm order: bent, square, reaching, sweeping, lifting,
    /// upright. The swinging set (1474–1478) and the lunging set (1492–1496) share the order bent,
    /// raised, outstretched, lowering, returning. Frames 1467–1473 step the mouth from open to
    /// shut.
    /// </summary>
    internal static ImmutableArray<EnemyFrameName> Frames { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray<EnemyFrameName>([
            new((EnemyFrameId)1455, "crocomire_body_near_foot_forward_arm_bent"),
            new((EnemyFrameId)1456, "crocomire_body_near_foot_forward_arm_square"),
            new((EnemyFrameId)1457, "crocomire_body_near_foot_forward_arm_reaching"),
            new((EnemyFrameId)1458, "crocomire_body_near_foot_forward_arm_sweeping"),
            new((EnemyFrameId)1459, "crocomire_body_near_foot_forward_arm_lifting"),
            new((EnemyFrameId)1460, "crocomire_body_near_foot_forward_arm_upright"),
            new((EnemyFrameId)1461, "crocomire_body_far_foot_forward_arm_bent"),
            new((EnemyFrameId)1462, "crocomire_body_far_foot_forward_arm_square"),
            new((EnemyFrameId)1463, "crocomire_body_far_foot_forward_arm_reaching"),
            new((EnemyFrameId)1464, "crocomire_body_far_foot_forward_arm_sweeping"),
            new((EnemyFrameId)1465, "crocomire_body_far_foot_forward_arm_lifting"),
            new((EnemyFrameId)1466, "crocomire_body_far_foot_forward_arm_upright"),
            new((EnemyFrameId)1467, "crocomire_body_arm_upright_mouth_open"),
            new((EnemyFrameId)1468, "crocomire_body_arm_upright_mouth_open_less"),
            new((EnemyFrameId)1469, "crocomire_body_arm_upright_mouth_closing"),
            new((EnemyFrameId)1470, "crocomire_body_arm_upright_mouth_half_closed"),
            new((EnemyFrameId)1471, "crocomire_body_arm_upright_mouth_mostly_closed"),
            new((EnemyFrameId)1472, "crocomire_body_arm_upright_mouth_nearly_shut"),
            new((EnemyFrameId)1473, "crocomire_body_arm_upright_mouth_shut"),
            new((EnemyFrameId)1474, "crocomire_body_swinging_arm_bent"),
            new((EnemyFrameId)1475, "crocomire_body_swinging_arm_raised"),
            new((EnemyFrameId)1476, "crocomire_body_swinging_arm_outstretched"),
            new((EnemyFrameId)1477, "crocomire_body_swinging_arm_lowering"),
            new((EnemyFrameId)1478, "crocomire_body_swinging_arm_returning"),
            new((EnemyFrameId)1479, "crocomire_body_far_foot_forward_arm_upright_mouth_shut"),
            new((EnemyFrameId)1480, "crocomire_body_far_foot_forward_arm_upright_mouth_parted"),
            new((EnemyFrameId)1481, "crocomire_body_far_foot_forward_arm_upright_mouth_gaping"),
            new((EnemyFrameId)1482, "crocomire_body_near_foot_forward_arm_bent_mouth_shut"),
            new((EnemyFrameId)1483, "crocomire_body_near_foot_forward_arm_sweeping_mouth_gaping"),
            new((EnemyFrameId)1484, "crocomire_body_near_foot_forward_arm_lifting_mouth_gaping"),
            new((EnemyFrameId)1485, "crocomire_body_near_foot_forward_arm_upright_mouth_gaping"),
            new((EnemyFrameId)1486, "crocomire_body_far_foot_forward_arm_bent_mouth_gaping"),
            new((EnemyFrameId)1487, "crocomire_body_far_foot_forward_arm_square_mouth_gaping"),
            new((EnemyFrameId)1488, "crocomire_body_far_foot_forward_arm_reaching_mouth_gaping"),
            new((EnemyFrameId)1489, "crocomire_body_far_foot_forward_arm_sweeping_mouth_gaping"),
            new((EnemyFrameId)1490, "crocomire_body_far_foot_forward_arm_lifting_mouth_parted"),
            new((EnemyFrameId)1491, "crocomire_body_far_foot_forward_arm_upright_mouth_shutting"),
            new((EnemyFrameId)1492, "crocomire_body_lunging_arm_bent"),
            new((EnemyFrameId)1493, "crocomire_body_lunging_arm_raised"),
            new((EnemyFrameId)1494, "crocomire_body_lunging_arm_outstretched"),
            new((EnemyFrameId)1495, "crocomire_body_lunging_arm_lowering"),
            new((EnemyFrameId)1496, "crocomire_body_lunging_arm_returning")]);
}
