/*
 * Moves Ridley by its flight velocity each update, clamping each axis to the movement bounds. It
 * also steers the swoop heading and speed toward targets, tests rectangle overlap, starts body
 * animations and paces wing beats from speed. All mutable data lives in the RidleyFlightState
 * passed in and is rewritten in place. UpdateSwoopVelocity writes the Velocity that
 * IntegrateMovement and TickWingAnimation later read.
 */
using System;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyFlight : IStateGraphNode
{
    /// <summary>
    /// Started only from IntegrateMovement, when a fast Ceres wall impact occurs.
    /// </summary>
    readonly RoomEarthquake _earthquake;
    internal RidleyFlight(RoomEarthquake earthquake)
    {
        _earthquake = earthquake;
    }
    internal void IntegrateMovement(RoomEnemyPlace place, RidleyFlightState flight, RidleyWallImpact wallImpact = RidleyWallImpact.None)
    {
        // HitRoomBoundary is judged on the unclamped tentative position of both axes, with the
        // minimum inclusive and the maximum exclusive; with X bounds 16 and 240, a tentative x of
        // 15 or 240 sets it.
        var x = SignedPlace(place.Position.X.MovedBy(flight.Velocity.X));
        var y = SignedPlace(place.Position.Y.MovedBy(flight.Velocity.Y));
        flight.HitRoomBoundary = x < flight.MovementMinimum.X || x >= flight.MovementMaximum.X
            || y < flight.MovementMinimum.Y || y >= flight.MovementMaximum.Y;
        // The earthquake needs all three: a Ceres wall impact, an overshoot past the minimum X,
        // and the faster axis speed reaching MinimumSpeed.
        if (wallImpact == RidleyWallImpact.CeresWall && x < flight.MovementMinimum.X &&
            SignedEightEight.Max(flight.Velocity.X.Magnitude(), flight.Velocity.Y.Magnitude())
                >= RidleyWallImpactDefinitions.MinimumSpeed)
            _earthquake.Start(RidleyWallImpactDefinitions.Earthquake, 12);
        var (nextX, nextXVelocity) = IntegrateAxis(place.Position.X, flight.Velocity.X,
            flight.MovementMinimum.X, flight.MovementMaximum.X);
        flight.Velocity = flight.Velocity.WithX(nextXVelocity);
        place.Position = place.Position.WithX(nextX);
        var (nextY, nextYVelocity) = IntegrateAxis(place.Position.Y, flight.Velocity.Y,
            flight.MovementMinimum.Y, flight.MovementMaximum.Y);
        flight.Velocity = flight.Velocity.WithY(nextYVelocity);
        place.Position = place.Position.WithY(nextY);
    }
    /// <summary>
    /// Moves one axis and clamps it; going below the minimum snaps the whole part to the minimum
    /// and stops that axis, e.g. from 20 with velocity -8 and minimum 16, next is 12, so the result
    /// is 16 with zero velocity; reaching the maximum likewise snaps to the maximum.
    /// </summary>
    static RidleyAxisMotion IntegrateAxis(
        FixedCoordinate position, SignedEightEight velocity, int minimum, int maximum)
    {
        var next = position.MovedBy(velocity);
        if (SignedPlace(next) < minimum)
            return new RidleyAxisMotion(OffRoomPlaces.WithWhole(next, minimum), SignedEightEight.Zero);
        return SignedPlace(next) < maximum
            ? new RidleyAxisMotion(next, velocity)
            : new RidleyAxisMotion(OffRoomPlaces.WithWhole(next, maximum), SignedEightEight.Zero);
    }
    /// <summary>
    /// Bound checks compare values from OffRoomPlaces.Signed rather than raw room positions.
    /// </summary>
    internal static Offset16<RoomPixels> SignedPlace(RoomEnemyPlace place) => SignedPlace(place.Position.Whole);
    internal static Offset16<RoomPixels> SignedPlace(Position16<RoomPixels> position) => OffRoomPlaces.Signed(position);
    static int SignedPlace(FixedCoordinate coordinate) => OffRoomPlaces.Signed(coordinate.Whole);
    /// <summary>
    /// Speed moves toward targetSpeed by at most SwoopSpeedStep without overshooting; from 1.0
    /// toward 1.1, 1.0 + 1/8 = 1.125 is capped to 1.1.
    /// </summary>
    internal static void UpdateSwoopVelocity(
        RidleyFlightState flight, TurnStep turn, RotationAngle targetAngle, SignedEightEight targetSpeed)
    {
        var speed = flight.SwoopSpeed;
        if (speed < targetSpeed) speed = SignedEightEight.Min(targetSpeed, speed + RidleyFlightDefinitions.SwoopSpeedStep);
        else if (speed > targetSpeed) speed = SignedEightEight.Max(targetSpeed, speed - RidleyFlightDefinitions.SwoopSpeedStep);
        flight.SwoopSpeed = speed;
        var nextHeading = turn.Turn(flight.SwoopHeading);
        // A negative TurnFrom on a clockwise turn, or a non-negative one otherwise, counts as
        // reaching or passing the target, so the heading snaps onto it instead of turning past it.
        if ((turn.Direction == RotationDirection.Clockwise ? nextHeading.TurnFrom(targetAngle) < 0
            : nextHeading.TurnFrom(targetAngle) >= 0)) nextHeading = targetAngle;
        flight.SwoopHeading = nextHeading;
        var trigAngle = nextHeading.ToTrigonometryAngle();
        flight.Velocity = flight.Velocity.WithX(SpeedAlongAngle.Along(speed, trigAngle));
        // Y uses the same angle advanced a quarter turn, so the two components project the speed
        // onto perpendicular directions.
        flight.Velocity = flight.Velocity.WithY(SpeedAlongAngle.Along(speed, trigAngle.TurnedBy(TrigonometryAngle.QuarterTurn)));
    }
    /// <summary>
    /// Counts as overlapping when each axis offset is under the summed radii plus one; with radii 8
    /// and 8, an offset of 16 overlaps and 17 does not.
    /// </summary>
    internal static bool IsWithinRectangle(RoomEnemyPlace place, Position16<RoomPixels> center, Extent16<RoomPixels> radius)
    {
        var offset = SignedPlace(place) - SignedPlace(center);
        return Math.Abs(offset.X) < place.Radius.X + radius.X + 1
            && Math.Abs(offset.Y) < place.Radius.Y + radius.Y + 1;
    }
    /// <summary>
    /// The plain overload delays the start by a single update.
    /// </summary>
    internal static void StartAnimation(RidleyFlightState flight, RoomEnemyPlace place, RidleyBodySegment segment)
        => StartAnimationAfter(flight, place, segment, updates: 1);
    internal static void StartAnimationAfter(RidleyFlightState flight, RoomEnemyPlace place,
        RidleyBodySegment segment, int updates)
        => flight.BodyPlayback = EnemyAnimationPlayback.StartAfter(
            place, RidleyAnimations.StartingWith(segment), updates);
    internal static void StartAnimation(RidleyFlightState flight, RoomEnemyPlace place, RidleyFacedAnimation animation)
    {
        // flight is checked before its facing picks the animation variant.
        StartAnimation(flight, place, animation.For(Ensure.NotNull(flight, nameof(flight)).FacingDirection));
    }
    internal static void TickWingAnimation(RidleyFlightState flight)
    {
        flight.Wings.Beat(WingPace(flight.Velocity));
    }
    /// <summary>
    /// Uses the larger absolute velocity component; zero gives pace 0, otherwise whole quarter
    /// pixels index BeatPaces, capped at the last entry (0.75 px gives index 3), and the pace is
    /// halved when Y velocity is zero or positive.
    /// </summary>
    static int WingPace(PixelVelocity<RoomPixels> velocity)
    {
        var speed = SignedEightEight.Max(velocity.X.Magnitude(), velocity.Y.Magnitude());
        if (speed.IsZero) return 0;
        var pace = RidleyWingDefinitions.BeatPaces[Math.Min(
            RidleyWingDefinitions.BeatPaces.Length - 1, speed.WholeQuarterPixels)];
        return velocity.Y.IsNegative ? pace : pace / 2;
    }
}
