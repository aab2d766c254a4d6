/*
 * Moves Samus through the Maridia elevatube one step at a time. StartRide loads the entry's
 * starting Y, velocity and acceleration, and locks Samus stationary. Each Step holds Samus at the
 * tube's center X, advances the tracked Y, passes its fraction to the shared inherited-fraction
 * object, moves Samus vertically through block collision and then accelerates.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Maridia;

public sealed partial class MaridiaElevatubeRoomMainState
{
    [StateGraph(2)]
    private readonly ElevatubeInheritedFraction _fraction;
    [StateGraph(1)]
    public FixedCoordinate TrackedY { get; private set; }
    [StateGraph(3)]
    internal SignedEightEight Velocity { get; set; }

    [StateGraph(4)]
    public SignedEightEight Acceleration { get; private set; }

    public MaridiaElevatubeRoomMainState(ElevatubeInheritedFraction fraction)
    {
        _fraction = Ensure.NotNull(fraction, nameof(fraction));
        // The whole part starts at 0, but the fraction inherited from the previous room is kept,
        // and StartRide later replaces only the whole part.
        TrackedY = FixedCoordinate.Of(0, fraction.Fraction);
    }

    public void StartRide(ElevatubeEntry entry, SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        var start = MaridiaElevatubeDefinitions.RideStarts[entry];
        TrackedY = TrackedY.WithWhole(start.StartingY);
        Velocity = start.StartingVelocity;
        Acceleration = start.Acceleration;
        samus.Control.LockStationary();
    }

    internal void Step(SamusTerrain terrain, SamusState samus, int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        Ensure.NotNull(samus, nameof(samus));
        samus.Kinematics.Position =
            samus.Kinematics.Position.WithX(
                FixedCoordinate.FromWhole(MaridiaElevatubeDefinitions.SamusCenterX));
        var displacement = Velocity.ToSixteenSixteenDelta();
        TrackedY = TrackedY.MovedBy(displacement);
        // Gives the shared fraction object the new sub-pixel fraction after the move.
        _fraction.Leave(TrackedY.Fraction);
        SamusBlockCollision.MoveVertical(terrain, samus.Kinematics, samus, samus.Pose,
            new VerticalBlockMove
            {
                Displacement = displacement,
                ScanLeftToRight = SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
                IncludeSolidEnemies = false
            });
        var evolved = Velocity.Accelerated(Acceleration);

        // A new velocity is kept only while it stays within plus or minus MaximumSpeed. Otherwise
        // the old velocity stays, so speed stops growing below the limit instead of clamping at
        // it. From the south the velocity goes -1, -1.125, -1.25 and onward, until one more step
        // would pass -14.125.
        if (evolved >= -MaridiaElevatubeDefinitions.MaximumSpeed &&
            evolved <= MaridiaElevatubeDefinitions.MaximumSpeed)
        {
            Velocity = evolved;
        }
    }
}
