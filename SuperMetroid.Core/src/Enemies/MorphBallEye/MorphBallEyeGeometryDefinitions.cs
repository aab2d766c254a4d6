/*
 * Defines the four mount placements, each an offset of 8 room pixels along one axis toward its
 * side, paired with the segment facing that way.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

internal static partial class MorphBallEyeGeometryDefinitions
{
    internal static readonly MorphBallEyeMountDefinition LeftMount = new(new Offset16<RoomPixels>(-8, 0), MorphBallEyeSegment.MountFacingLeft);
    internal static readonly MorphBallEyeMountDefinition RightMount = new(new Offset16<RoomPixels>(8, 0), MorphBallEyeSegment.MountFacingRight);
    /// <summary>
    /// Above takes y -8 and Below y +8, opposite signs on the vertical axis, as Left and Right are
    /// on the horizontal.
    /// </summary>
    internal static readonly MorphBallEyeMountDefinition AboveMount = new(new Offset16<RoomPixels>(0, -8), MorphBallEyeSegment.MountFacingUp);
    internal static readonly MorphBallEyeMountDefinition BelowMount = new(new Offset16<RoomPixels>(0, 8), MorphBallEyeSegment.MountFacingDown);
}
