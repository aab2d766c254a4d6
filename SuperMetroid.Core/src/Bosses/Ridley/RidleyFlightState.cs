/*
 * Holds Ridley's mutable flight and presentation state, which RidleyFlight's static helpers read
 * and rewrite in place. It covers velocity, movement bounds, swoop heading and speed, wing beat
 * and body playback. The constructor sets facing, bounds, and a wing beat begun from the given
 * pose. It also starts body playback at the standing animation for that facing. Velocity, swoop
 * values, claw height, roar and fireball velocity start at their defaults.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Bosses.Ridley.Artwork;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class RidleyFlightState : IStateGraphNode
{
    internal RidleyFlightState(RidleyFacing facing, Offset16<RoomPixels> minimum, Offset16<RoomPixels> maximum,
        RidleyWingPose firstWingPose)
    {
        FacingDirection = facing;
        MovementMinimum = minimum;
        MovementMaximum = maximum;
        Wings = new RidleyWingBeat(firstWingPose);
        BodyPlayback = new AnimationPlayback<RidleyBodySegment>(
            RidleyAnimations.StartingWith(RidleyAnimations.Standing.For(facing)), AnimationPlace.StartOfAnimation);
    }
    public RidleyFacing FacingDirection { get; internal set; }
    public Offset16<RoomPixels> MovementMinimum { get; internal set; }
    public Offset16<RoomPixels> MovementMaximum { get; internal set; }
    /// <summary>
    /// Rewritten on each IntegrateMovement call from the tentative position before clamping.
    /// </summary>
    public bool HitRoomBoundary { get; internal set; }
    public PixelVelocity<RoomPixels> Velocity { get; internal set; }
    /// <summary>
    /// The same wing beat object serves the whole state and is advanced through Beat.
    /// </summary>
    public RidleyWingBeat Wings { get; }
    public RotationAngle SwoopHeading { get; internal set; }
    public SignedEightEight SwoopSpeed { get; internal set; }
    internal AnimationPlayback<RidleyBodySegment> BodyPlayback { get; set; }
    public RidleyClawHeight ClawHeight { get; internal set; }
    public bool Roaring { get; internal set; }
    public PixelVelocity<RoomPixels> FireballVelocity { get; internal set; }
}
