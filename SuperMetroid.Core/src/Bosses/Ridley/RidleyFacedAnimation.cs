/*
 * Pairs one body segment with each facing.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

internal readonly partial record struct RidleyFacedAnimation(RidleyBodySegment FacingLeft, RidleyBodySegment FacingRight)
{
    /// <summary>
    /// Any facing other than FacingLeft, not only FacingRight, returns FacingRight.
    /// </summary>
    internal RidleyBodySegment For(RidleyFacing facing) => facing == RidleyFacing.FacingLeft
        ? FacingLeft
        : FacingRight;
}
