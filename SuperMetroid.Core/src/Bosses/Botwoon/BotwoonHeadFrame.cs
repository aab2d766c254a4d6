using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// The rendered state of Botwoon's head: mouth shut, mouth open, or not
/// drawn at all. The open and closed faces carry the compass direction
/// they are turned toward; the hidden head has none.
/// </summary>
internal readonly partial record struct BotwoonHeadFrame : IStateGraphNode
{
    /// <summary>
    /// Private so frames come from the three factories below, which pair each visible pose with a
    /// facing and Hidden with no facing.
    /// </summary>
    private BotwoonHeadFrame(BotwoonHeadPose pose, CompassDirection? facing)
    {
        // Pose and Facing are set together and never change, so a frame is an immutable value.
        Pose = pose;
        Facing = facing;
    }

    /// <summary>
    /// Whether the mouth is shut, open, or the head is not drawn.
    /// </summary>
    internal BotwoonHeadPose Pose { get; }

    /// <summary>
    /// The direction the head is turned toward, or null when hidden.
    /// </summary>
    internal CompassDirection? Facing { get; }

    /// <summary>
    /// The mouth shut, turned toward <paramref name="facing"/>.
    /// </summary>
    internal static BotwoonHeadFrame Closed(CompassDirection facing) =>
        new(BotwoonHeadPose.MouthClosed, facing);

    /// <summary>
    /// The mouth open, turned toward <paramref name="facing"/>.
    /// </summary>
    internal static BotwoonHeadFrame Open(CompassDirection facing) =>
        new(BotwoonHeadPose.MouthOpen, facing);

    /// <summary>
    /// The head withdrawn: not drawn this step.
    /// </summary>
    internal static BotwoonHeadFrame Hidden { get; } = new(BotwoonHeadPose.Hidden, null);
}
