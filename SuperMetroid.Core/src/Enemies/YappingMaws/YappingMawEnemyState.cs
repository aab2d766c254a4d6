using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>
/// Owns the current visible endpoint while Samus remains behind cover.
/// </summary>
public sealed partial class YappingMawEnemyState : IStateGraphNode
{
    /// <summary>
    /// Current authored maw pose and index-driven bounded frame start.
    /// </summary>
    internal AnimationPlayback<YappingMawSegment> Playback { get; set; }
    /// <summary>
    /// Gets the gameplay pose used while deciding whether the endpoint is harmless.
    /// </summary>
    public YappingMawAction Action { get; internal set; }
    /// <summary>
    /// Fixed room-pixel-XX anchor from which all offsets are measured.
    /// </summary>
    public Position16<RoomPixels> Origin { get; internal set; }
    /// <summary>
    /// Body-independent endpoint links; normalizing is unnecessary because the endpoint is fixed.
    /// The horizontal oscillation therefore remains circular on non-square chunks.
    /// </summary>
    public required IReadOnlyList<YappingMawLink> Links { get; init; }
    /// <summary>
    /// Gets the cached visible distance used by heuristic idle selection.
    /// </summary>
    public int DistanceToSamus { get; internal set; }
    /// <summary>
    /// Gets the cached object radius used by heuristic idle selection.
    /// </summary>
    public int SegmentRadius { get; internal set; }
    /// <summary>
    /// Gets the signed OAM-table-650-selected authored body turn amount (0/1024/512).
    /// </summary>
    public RotationAngle CurlAngle { get; internal set; }

    /// <summary>
    /// True for every angle from HalfTurn upward, so the whole upper half of the RotationAngle
    /// range counts as a mirrored bend. This relies on RotationAngle ordering by its turn amount.
    /// </summary>
    public bool MirroredBend => CurlAngle >= RotationAngle.HalfTurn;

    /// <summary>
    /// Exact fixed OAM-table-650 origin for the authored body-normalization object.
    /// </summary>
    public Offset16<RoomPixels> Baseline { get; internal set; }

    /// <summary>
    /// Gets the exact live BTS-selected endpoint offset table.
    /// </summary>
    public YappingMawCurl Extension { get; internal set; }

    /// <summary>
    /// Replicates the signed OAM-table-650 position and saturated target speed of the two-times linear eight-bit counter.
    /// </summary>
    public QuadraticSpeedCurvePlace SpeedCurvePlace { get; internal set; }

    /// <summary>
    /// Replicates OAM-table-650's persistent extend-versus-retract phase byte.
    /// </summary>
    internal YappingMawCurlPhase CurlPhase { get; set; }

    /// <summary>
    /// Gets a value indicating whether the endpoint is currently carrying Samus.
    /// </summary>
    public bool HasGrabbedSamus { get; internal set; }
    /// <summary>
    /// Gets Samus' preserved body position relative to the endpoint during the held visual.
    /// </summary>
    public Offset16<RoomPixels> HeldSamusOffset { get; internal set; }

    /// <summary>
    /// Gets the exact normalized-aim case selected when the offset table index changed to 11h.
    /// </summary>
    public YappingMawAim Aim { get; internal set; }
    /// <summary>
    /// Gets the global YappingMaw grab reservation shared by room occupants.
    /// </summary>
    public YappingMawGrabCooldown GrabCooldown { get; internal set; }
    /// <summary>
    /// Suppresses expensive target selection while off-screen.
    /// </summary>
    public bool IsOffScreen { get; internal set; }
    /// <summary>
    /// Gets the passive room actor that owns normal touch and every internal body part's damage box.
    /// </summary>
    public required RoomEffectActor RootEffectActor { get; init; }

    /// <summary>
    /// Cosmetic BTS-selected endpoint aim; real grab placement remains twelve units below the endpoint.
    /// </summary>
    public TrigonometryAngle AimAngle { get; internal set; } =
        TrigonometryAngle.QuarterTurn;

    /// <summary>
    /// Half-second post-retraction delay counter.
    /// </summary>
    public UpdateCountdown RetractedDelayTimer { get; internal set; } =
        UpdateCountdown.Ended();
}
