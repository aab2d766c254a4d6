using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Flies;

/// <summary>
/// The flies (Mellow, Mella and Maridia's fly): each hovers in a small circle until Samus passes
/// below within range, dives at her down to the height she stood at, climbs back for as long as
/// the dive took, and circles again for a cooldown before it can dive once more.
/// </summary>
internal sealed partial class FliesBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>
{
    private readonly EnemyRoomBinding _room;

    internal FliesBehavior(EnemyRoomBinding room)
    {
        _room = Ensure.NotNull(room, nameof(room));
    }

    /// <inheritdoc />
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Mellow, EnemyDefinitionId.Mella, EnemyDefinitionId.MaridiaFly];

    /// <inheritdoc />
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new FliesEntity(this, occupant, place, common));

    /// <summary>A fresh fly, circling clockwise from angle zero, free to dive at once.</summary>
    internal static FlyEnemyState InitializeFly(RoomEnemyPlace place) =>
        new(FlyAction.Circling)
        {
            Playback = EnemyAnimationPlayback.Start(place, FlyAnimations.StartingWith(FlySegment.Flight)),
            Angle = RotationAngle.Zero,
            Rotation = RotationDirection.Clockwise,
            Velocity = PixelVelocity<RoomPixels>.Zero
        };

    /// <summary>Runs one frame of the fly's action.</summary>
    internal void RunFliesMainAi(RoomEnemyPlace place, FlyEnemyState state, IEnemyAiFrame frame)
    {
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(state, nameof(state));
        Ensure.NotNull(frame, nameof(frame));
        switch (state.Action)
        {
            case FlyAction.Circling:
                Circle(place, state, frame.Samus);
                break;
            case FlyAction.AttackSamus:
                DiveAtSamus(place, state);
                break;
            case FlyAction.Retreat:
                Retreat(place, state);
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(FlyAction)} {state.Action}.");
        }
    }

    /// <summary>The wings beat whatever the fly does.</summary>
    internal static void AdvanceFliesTypedAnimation(RoomEnemyPlace place, FlyEnemyState state) =>
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            state,
            FlyAnimations.Segments,
            static fly => fly.Playback,
            static (fly, playback) => fly.Playback = playback);

    /// <summary>
    /// One step around the circle; once the cooldown is over, Samus below the fly and within range
    /// across starts a dive toward her.
    /// </summary>
    private static void Circle(RoomEnemyPlace place, FlyEnemyState state, SamusState samus)
    {
        state.AdvanceCircle();
        var angle = state.Angle.ToTrigonometryAngle();
        var across = state.Angle.TurnedBySteps(RotationAngle.StepsPerTurn / 4).ToTrigonometryAngle();
        state.Velocity = new PixelVelocity<RoomPixels>(
            Trigonometry.SineVelocity(across, 1),
            Trigonometry.SineVelocity(angle, 1));
        place.Position = place.Position.MovedBy(state.Velocity);

        var cooledDown = state.CooldownUpdatesLeft.Step();
        var samusPosition = Ensure.NotNull(samus, nameof(samus)).Position.Whole;
        var flyPosition = place.Position.Whole;
        var gapAcross = samusPosition.X - flyPosition.X;
        if (!cooledDown
            || Math.Abs(gapAcross) >= FlyMotionDefinitions.AttackHorizontalRange
            || samusPosition.Y <= flyPosition.Y)
        {
            return;
        }

        state.TargetY = samusPosition.Y;
        var acrossSpeed = gapAcross < 0 ? -FlyMotionDefinitions.DiveAcrossSpeed : FlyMotionDefinitions.DiveAcrossSpeed;
        state.Velocity = new PixelVelocity<RoomPixels>(
            SignedEightEight.FromPixels(acrossSpeed),
            SignedEightEight.FromPixels(FlyMotionDefinitions.DiveDownSpeed));
        state.Dive.Restart();
        state.Action = FlyAction.AttackSamus;
    }

    /// <summary>
    /// Dives until the fly reaches the height Samus stood at, then climbs back for as many updates
    /// as the dive took, and one more.
    /// </summary>
    private static void DiveAtSamus(RoomEnemyPlace place, FlyEnemyState state)
    {
        place.Position = place.Position.MovedBy(state.Velocity);
        state.Dive.Count();
        if (place.Position.Whole.Y < state.TargetY)
        {
            return;
        }

        state.RetreatUpdatesLeft = UpdateCountdown.For(state.Dive.Age + FlyMotionDefinitions.RetreatBeyondDive);
        state.Velocity = state.Velocity.ReversedX().ReversedY();
        state.Action = FlyAction.Retreat;
    }

    /// <summary>
    /// Climbs back along the dive; once the climb is done the fly circles again, in a direction
    /// drawn at random, and waits out its cooldown.
    /// </summary>
    private void Retreat(RoomEnemyPlace place, FlyEnemyState state)
    {
        place.Position = place.Position.MovedBy(state.Velocity);
        if (!state.RetreatUpdatesLeft.Step())
        {
            return;
        }

        state.Rotation = (_room.Random.Generate() & 1) == 0
            ? RotationDirection.Clockwise
            : RotationDirection.Counterclockwise;
        state.Velocity = PixelVelocity<RoomPixels>.Zero;
        state.CooldownUpdatesLeft = UpdateCountdown.For(FlyMotionDefinitions.AttackCooldown);
        state.Action = FlyAction.Circling;
    }
}
