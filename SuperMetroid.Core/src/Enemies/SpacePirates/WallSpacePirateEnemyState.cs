/*
 * Holds a wall space pirate's per-instance state; the public members have internal setters, so
 * they are read-only outside the assembly.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

public sealed partial class WallSpacePirateEnemyState
{
    internal WallSpacePirateEnemyState(WallSpacePirateAction action, HorizontalDirection wall, WallSpacePirateJump jump)
    {
        this.Action = action;
        this.Wall = wall;
        // Jump is null-checked and has no setter, so it stays fixed for the object's lifetime.
        this.Jump = Ensure.NotNull(jump);
    }

    public HorizontalDirection Wall { get; internal set; }

    internal AnimationPlayback<WallSpacePirateSegment> Playback { get; set; }

    public WallSpacePirateAction Action { get; internal set; }

    /// <summary>
    /// The constructor does not set this, so it holds its default value until assigned.
    /// </summary>
    public WallSpacePirateClimbDirection ClimbDirection { get; internal set; }

    public Position16<RoomPixels> WallJumpArcCenter { get; internal set; }

    public RotationAngle WallJumpArcAngle { get; internal set; }

    internal WallSpacePirateJump Jump { get; }
}
