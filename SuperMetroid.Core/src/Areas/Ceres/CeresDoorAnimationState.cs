using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Mutable animation and presentation state for one Ridley-room door.
/// </summary>
internal sealed partial class CeresDoorAnimationState : IStateGraphNode
{
    /// <summary>Gets the direction the door faces.</summary>
    internal required HorizontalDirection Facing { get; init; }

    /// <summary>Gets or sets the active shutter animation.</summary>
    internal AnimationPlayback<CeresDoorSegment>? Playback { get; set; }

    /// <summary>Gets the author-declared door look.</summary>
    public CeresRidleyRoomDoorLook Look { get; internal set; }

    /// <inheritdoc />
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
