using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>One eye's aim and optional shared tracking latch.</summary>
internal sealed partial class DraygonEyeState
{
    /// <summary>Set only inside tracking, preserving ROM's shared facing latch.</summary>
    public HorizontalDirection? TrackingFacing { get; internal set; }

    /// <summary>Live aim, including ROM's not-initialized quarter-turn state.</summary>
    public TrigonometryAngle LookAngle { get; internal set; } =
        TrigonometryAngle.QuarterTurn;
}
