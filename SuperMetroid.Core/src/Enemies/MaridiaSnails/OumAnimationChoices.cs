/*
 * Maps a horizontal facing to the matching Oum animation segment for four poses: idle, attacking,
 * rolling forwards and rolling backwards.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MaridiaSnails;

[StateGraph(restorePublic: false)]
internal static partial class OumAnimationChoices
{
    /// <summary>
    /// Only Right selects the right-facing segment; every other facing value yields the left-facing
    /// one, and the three methods below use the same fallback.
    /// </summary>
    internal static OumSegment Idle(HorizontalDirection facing)
        => facing == HorizontalDirection.Right
            ? OumSegment.FacingRightIdle
            : OumSegment.FacingLeftIdle;

    internal static OumSegment Attacking(HorizontalDirection facing)
        => facing == HorizontalDirection.Right
            ? OumSegment.FacingRightAttacking
            : OumSegment.FacingLeftAttacking;

    internal static OumSegment RollingForwards(HorizontalDirection facing)
        => facing == HorizontalDirection.Right
            ? OumSegment.FacingRightRollingForwards
            : OumSegment.FacingLeftRollingForwards;

    internal static OumSegment RollingBackwards(HorizontalDirection facing)
        => facing == HorizontalDirection.Right
            ? OumSegment.FacingRightRollingBackwards
            : OumSegment.FacingLeftRollingBackwards;
}
