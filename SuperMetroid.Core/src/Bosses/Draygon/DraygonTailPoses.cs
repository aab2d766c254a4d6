/*
 * Gathers the fourteen tail frame ids for one facing into a single record, so callers pick the
 * Left or Right table once and then read frames by name instead of branching on direction for each
 * frame. Both instances are built once, when the type is first initialized, and are shared from
 * then on. As a positional record it compares by value.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// The whole-tail artwork frame for one facing. The tail is one continuous sprite that both stoops
/// from the body and carries the swinging, retracting segments, so there is a single pose per
/// facing - no separate stoop half.
/// </summary>
internal sealed partial record DraygonTailPoses(HorizontalDirection Facing, EnemyFrameId TipOut, EnemyFrameId Cocking, EnemyFrameId Raising,
    EnemyFrameId HangingLong, EnemyFrameId Swinging, EnemyFrameId LashedOut, EnemyFrameId Curling, EnemyFrameId Recoiling, EnemyFrameId TipCurledIn,
    EnemyFrameId TipSwingingOut, EnemyFrameId TipFurtherOut, EnemyFrameId TipFarthestOut, EnemyFrameId TipReturning, EnemyFrameId TipBack)
{
    /// <summary>
    /// Every id after the facing is a FacingLeft variant, passed in the same order as the
    /// constructor parameters: TipOut, the seven whip frames from Cocking to Recoiling, then the
    /// six tip frames. All parameters share one type, so swapping two arguments would still compile
    /// and just show the wrong art.
    /// </summary>
    internal static DraygonTailPoses Left { get; } = new DraygonTailPoses(HorizontalDirection.Left, EnemyFrameId.DraygonTailFacingLeftTipOut,
        EnemyFrameId.DraygonTailFacingLeftWhipCocking, EnemyFrameId.DraygonTailFacingLeftWhipRaising, EnemyFrameId.DraygonTailFacingLeftWhipHangingLong,
        EnemyFrameId.DraygonTailFacingLeftWhipSwinging, EnemyFrameId.DraygonTailFacingLeftWhipLashedOut, EnemyFrameId.DraygonTailFacingLeftWhipCurling,
        EnemyFrameId.DraygonTailFacingLeftWhipRecoiling, EnemyFrameId.DraygonTailFacingLeftTipCurledIn, EnemyFrameId.DraygonTailFacingLeftTipSwingingOut,
        EnemyFrameId.DraygonTailFacingLeftTipFurtherOut, EnemyFrameId.DraygonTailFacingLeftTipFarthestOut, EnemyFrameId.DraygonTailFacingLeftTipReturning,
        EnemyFrameId.DraygonTailFacingLeftTipBack);

    /// <summary>
    /// Mirrors Left with FacingRight ids in the same order, so code that reads a named frame gets
    /// right-facing art without knowing which instance it holds.
    /// </summary>
    internal static DraygonTailPoses Right { get; } = new DraygonTailPoses(HorizontalDirection.Right, EnemyFrameId.DraygonTailFacingRightTipOut,
        EnemyFrameId.DraygonTailFacingRightWhipCocking, EnemyFrameId.DraygonTailFacingRightWhipRaising, EnemyFrameId.DraygonTailFacingRightWhipHangingLong,
        EnemyFrameId.DraygonTailFacingRightWhipSwinging, EnemyFrameId.DraygonTailFacingRightWhipLashedOut, EnemyFrameId.DraygonTailFacingRightWhipCurling,
        EnemyFrameId.DraygonTailFacingRightWhipRecoiling, EnemyFrameId.DraygonTailFacingRightTipCurledIn, EnemyFrameId.DraygonTailFacingRightTipSwingingOut,
        EnemyFrameId.DraygonTailFacingRightTipFurtherOut, EnemyFrameId.DraygonTailFacingRightTipFarthestOut, EnemyFrameId.DraygonTailFacingRightTipReturning,
        EnemyFrameId.DraygonTailFacingRightTipBack);
}
