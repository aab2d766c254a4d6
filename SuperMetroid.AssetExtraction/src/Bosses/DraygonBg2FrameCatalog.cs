/*
 * Connects Draygon's BG2 frame data to the shared enemy BG2 frame code. A definitions class fixes
 * the version, the component limit and the list of 32 frame names. A catalog type builds itself
 * from a JSON stream, and a files class pulls the frames out of the cartridge address space. Both
 * paths pass the label Draygon. In the frame list, each right-facing frame sits 16 places after
 * its left-facing twin; for example, the left bloodshot eye is at index 13 and the right one at
 * 29.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using System;
using System.Collections.Immutable;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Holds the catalog that Load reads from JSON. The constructor is private, so Load is the only way
/// to create one.
/// </summary>
public sealed partial class DraygonBg2FrameCatalog : IStateGraphNode
{
    /// <summary>
    /// Holds the shared catalog built by EnemyBg2Frames.Load. It is set once in the constructor and
    /// has no setter.
    /// </summary>
    internal EnemyBg2FrameCatalog Writes { get; }

    /// <summary>
    /// Stores the given catalog reference without copying it.
    /// </summary>
    private DraygonBg2FrameCatalog(EnemyBg2FrameCatalog frames) => Writes = frames;

    /// <summary>
    /// Load and Extract take the same Frames list and Version, so a change to either one affects
    /// both writing and reading.
    /// </summary>
    public static DraygonBg2FrameCatalog Load(Stream json) => new(EnemyBg2Frames.Load(
        json,
        DraygonBg2FrameDefinitions.Frames,
        DraygonBg2FrameDefinitions.Version,
        "Draygon"));
}

internal static partial class DraygonBg2FrameDefinitions
{
    /// <summary>
    /// Passed with Frames to both EnemyBg2Frames.Load and EnemyBg2FrameFiles.Extract; the constant
    /// itself is the only place the value 6 is set.
    /// </summary>
    internal const int Version = 6;
    /// <summary>
    /// Not passed to Load or Extract. Load takes a stream and Extract returns a byte array, so the
    /// file name is kept here as a separate constant.
    /// </summary>
    internal const string FileName = "draygon-bg2-frames.json";
    /// <summary>
    /// Only Extract takes this value. Load does not.
    /// </summary>
    internal const int MaximumComponents = 1;

    /// <summary>
    /// This holds 32 names: 2 facings × (4 arm + 4 body + 8 eye). The right-facing half repeats the
    /// left-facing order.
    /// </summary>
    internal static ImmutableArray<EnemyFrameName> Frames { get; } = ImmutableCollectionsMarshal.AsImmutableArray([
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingLeftClawRaised, "draygon_limp_arm_facing_left_claw_raised"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingLeftClawDropping, "draygon_limp_arm_facing_left_claw_dropping"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingLeftClawDropped, "draygon_limp_arm_facing_left_claw_dropped"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingLeftClawCurled, "draygon_limp_arm_facing_left_claw_curled"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingLeftJawShut, "draygon_body_facing_left_jaw_shut"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingLeftJawParting, "draygon_body_facing_left_jaw_parting"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingLeftJawOpen, "draygon_body_facing_left_jaw_open"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingLeftJawWide, "draygon_body_facing_left_jaw_wide"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftShut, "draygon_eye_facing_left_shut"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftOpening, "draygon_eye_facing_left_opening"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftHalfOpen, "draygon_eye_facing_left_half_open"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftWide, "draygon_eye_facing_left_wide"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftOpen, "draygon_eye_facing_left_open"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftBloodshot, "draygon_eye_facing_left_bloodshot"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftNarrowing, "draygon_eye_facing_left_narrowing"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingLeftClosing, "draygon_eye_facing_left_closing"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingRightClawRaised, "draygon_limp_arm_facing_right_claw_raised"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingRightClawDropping, "draygon_limp_arm_facing_right_claw_dropping"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingRightClawDropped, "draygon_limp_arm_facing_right_claw_dropped"),
        new EnemyFrameName(EnemyFrameId.DraygonLimpArmFacingRightClawCurled, "draygon_limp_arm_facing_right_claw_curled"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingRightJawShut, "draygon_body_facing_right_jaw_shut"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingRightJawParting, "draygon_body_facing_right_jaw_parting"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingRightJawOpen, "draygon_body_facing_right_jaw_open"),
        new EnemyFrameName(EnemyFrameId.DraygonBodyFacingRightJawWide, "draygon_body_facing_right_jaw_wide"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightShut, "draygon_eye_facing_right_shut"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightOpening, "draygon_eye_facing_right_opening"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightHalfOpen, "draygon_eye_facing_right_half_open"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightWide, "draygon_eye_facing_right_wide"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightOpen, "draygon_eye_facing_right_open"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightBloodshot, "draygon_eye_facing_right_bloodshot"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightNarrowing, "draygon_eye_facing_right_narrowing"),
        new EnemyFrameName(EnemyFrameId.DraygonEyeFacingRightClosing, "draygon_eye_facing_right_closing"),
    ]);
}

internal static partial class DraygonBg2FrameFiles
{
    /// <summary>
    /// Uses the same definitions as DraygonBg2FrameCatalog.Load.
    /// </summary>
    internal static byte[] Extract(ISnesAddressSpace bus) => EnemyBg2FrameFiles.Extract(
        bus,
        DraygonBg2FrameDefinitions.Frames,
        DraygonBg2FrameDefinitions.Version,
        DraygonBg2FrameDefinitions.MaximumComponents,
        "Draygon",
        false);
}
