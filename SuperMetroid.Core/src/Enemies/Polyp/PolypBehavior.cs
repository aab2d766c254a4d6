/*
 * Drives a stationary enemy that waits until Samus is within 64 pixels on both axes, fires one
 * rock, then waits out a random cooldown before watching again. The per-frame AI looks up a
 * handler for the state's current action in a table built on first use. Shooting draws three
 * values from the room's random generator: horizontal velocity, starting place on a quadratic
 * speed curve, and cooldown length. Each rock keeps its own state, rising while its curve place
 * shrinks and falling once the place goes negative. Each frame a rock moves up or down, then
 * sideways, and is deleted if it leaves the camera view.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Polyp;

internal sealed partial class PolypBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>, IEnemyEntityFactory
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private IdentityTable<PolypAction, Action<RoomEnemyOccupant, RoomEnemyPlace, PolypEnemyState, SamusState>>? _runPolypMainForPolypAction;
    private IdentityTable<PolypRockMovement, Action<EnemyProjectile>>? _flyPolypRockForPolypRockMovement;

    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new PolypEntity(this, occupant, place, common));

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Polyp];

    internal PolypBehavior(EnemyRoomBinding room, EnemyProjectileEngine projectiles)
    {
        _room = room;
        _projectiles = projectiles;
        // Built in the constructor so the motion callback is bound to this instance;
        // SpawnPolypRock and every rock step read this object's per-projectile state store.
        Rock = new(FlyPolypRock, SingleMotion.Moving, null);
    }

    internal PolypEnemyState InitializePolyp(RoomEnemyPlace place)
    {
        place.AnimationClock.Restart();
        var state = new PolypEnemyState(PolypAction.WaitingForSamus);
        state.Playback = new(PolypAnimations.StartingWith(PolypSegment.Stationary), AnimationPlace.StartOfAnimation);
        // Reseeding the shared room generator means the draws made later in ShootPolypRock follow
        // from this seed rather than from earlier use of the generator.
        _room.Random.Reseed(SpeciesRandomReseed.PolypPlacement);
        return state;
    }

    private IdentityTable<PolypAction, Action<RoomEnemyOccupant, RoomEnemyPlace, PolypEnemyState, SamusState>> RunPolypMainForPolypAction =>
        _runPolypMainForPolypAction ??= new(new Dictionary<PolypAction, Action<RoomEnemyOccupant, RoomEnemyPlace, PolypEnemyState, SamusState>>
        {
            [PolypAction.WaitingForSamus] = (_, place, state, samus) =>
            {
                // Both axes must pass, so the trigger area is a square around the enemy rather
                // than a circle.
                if (IsWithinPolypAxis(samus.Position.X.Whole, place.Position.X.Whole) &&
                    IsWithinPolypAxis(samus.Position.Y.Whole, place.Position.Y.Whole))
                {
                    // Only the action changes here; the rock is fired by the ShootingRock handler
                    // on a later frame.
                    state.Action = PolypAction.ShootingRock;
                }
            },
            [PolypAction.ShootingRock] = (occupant, place, state, _) => ShootPolypRock(occupant, place, state),
            [PolypAction.Cooldown] = (_, _, state, _) =>
            {
                // Stays in Cooldown until the countdown reports its end, and only then returns to
                // watching Samus.
                if (state.CooldownTimer.StepEnds())
                {
                    state.Action = PolypAction.WaitingForSamus;
                }
            }
        });

    private void RunPolypMain(RoomEnemyOccupant occupant, RoomEnemyPlace place, PolypEnemyState state, SamusState samus) =>
        RunPolypMainForPolypAction[state.Action](occupant, place, state, samus);

    private IdentityTable<PolypRockMovement, Action<EnemyProjectile>> FlyPolypRockForPolypRockMovement =>
        _flyPolypRockForPolypRockMovement ??= new(new Dictionary<PolypRockMovement, Action<EnemyProjectile>>
        {
            [PolypRockMovement.Rising] = projectile => StepRisingPolypRock(projectile),
            [PolypRockMovement.Falling] = projectile => StepFallingPolypRock(projectile)
        });

    private void ShootPolypRock(RoomEnemyOccupant occupant, RoomEnemyPlace place, PolypEnemyState state)
    {
        // The three draws happen in a fixed order (velocity, launch place, cooldown), so
        // reordering them changes every shot that follows from the same seed.
        SignedEightEight xVelocity = PolypLaunchDefinitions.XVelocity.Choose(_room.Random.Generate());
        QuadraticSpeedCurvePlace launchPlace = PolypLaunches.LaunchPlace(_room.Random.Generate());
        SpawnPolypRock(occupant, place, launchPlace, xVelocity);
        // Cooldown is entered even when SpawnPolypRock finds no free projectile slot, so a failed
        // spawn still costs a full cooldown.
        state.Action = PolypAction.Cooldown;
        state.CooldownTimer = UpdateCountdown.For(PolypLaunchDefinitions.Cooldown.Choose(_room.Random.Generate()));
    }
    
    /// <summary>
    /// Strict comparison: a distance of exactly 64 does not count, so a coordinate difference of 63
    /// triggers and 64 does not.
    /// </summary>
    private static bool IsWithinPolypAxis(int samusCoordinate, int enemyCoordinate) =>
        Math.Abs(samusCoordinate - enemyCoordinate) < 64;
    
    internal StatefulSingleMotionProjectileBehavior<PolypRockState> Rock { get; }

    private void FlyPolypRock(EnemyProjectileMotionContext context) =>
        FlyPolypRock(context.Projectile, context.Camera);
    
    internal static void AdvancePolypTypedAnimation(RoomEnemyPlace place, PolypEnemyState polypEnemyState) =>
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            polypEnemyState,
            PolypAnimations.Segments,
            read: state => state.Playback,
            write: (state, playback) => state.Playback = playback
        );

    internal void RunPolypMainAi(RoomEnemyOccupant occupant, RoomEnemyPlace place, PolypEnemyState polypEnemyState, IEnemyAiFrame frame) =>
        RunPolypMain(occupant, place, polypEnemyState, frame.Samus);

    internal void SpawnPolypRock(RoomEnemyOccupant occupant, RoomEnemyPlace source, QuadraticSpeedCurvePlace launchPlace, SignedEightEight xVelocity)
    {
        var projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.PolypRock,
            Rock,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new PolypRockAnimation(PolypRockSegment.LavaRock));
        // With no free slot no rock appears and nothing is reported to the caller.
        if (projectile is null) return;

        Rock.States.Start(projectile, new PolypRockState(launchPlace));
        // Vertical velocity stays zero because vertical movement comes from the speed curve, while
        // Velocity.X supplies the constant sideways drift.
        projectile.Velocity = new(xVelocity, SignedEightEight.Zero);
        projectile.Position = source.Position;
    }

    internal void FlyPolypRock(EnemyProjectile projectile, Position16<RoomPixels> camera)
    {
        PolypRockMovement movement = Rock.States.Of(projectile).Phase;
        FlyPolypRockForPolypRockMovement[movement](projectile);
        // Runs after the move, so the check uses the rock's new position.
        EnemyView.DeleteOutside(projectile, camera);
    }

    private void StepRisingPolypRock(EnemyProjectile projectile)
    {
        PolypRockState state = Rock.States.Of(projectile);
        // Rising moves the curve place downward, so the upward speed shrinks toward the top of the
        // arc.
        state.SpeedCurvePlace -= PolypLaunchDefinitions.RockFallStep;
        if (state.SpeedCurvePlace.IsNegative)
        {
            state.SpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
            state.Phase = PolypRockMovement.Falling;
            // The frame that turns the place negative moves the rock neither up nor sideways;
            // falling starts on the next frame from the curve's start.
            return;
        }

        // Two steps per frame, one mark ahead of the current place and then at it, so each frame
        // moves by the sum of two neighbouring curve speeds.
        AddPolypRockQuadraticStep(projectile, state.SpeedCurvePlace + QuadraticSpeedCurvePlace.OneMark, VerticalDirection.Up);

        AddPolypRockQuadraticStep(projectile, state.SpeedCurvePlace, VerticalDirection.Up);
        MovePolypRockHorizontally(projectile);
    }

    private void StepFallingPolypRock(EnemyProjectile projectile)
    {
        PolypRockState state = Rock.States.Of(projectile);
        state.SpeedCurvePlace += PolypLaunchDefinitions.RockFallStep;
        // Clamps the place so the fall speed stops growing once it reaches the fastest fall place.
        if (state.SpeedCurvePlace >= PolypLaunchDefinitions.RockFastestFallPlace)
        {
            state.SpeedCurvePlace = PolypLaunchDefinitions.RockFastestFallPlace;
        }

        // Mirrors the rising step with the neighbouring place one mark behind, since the place
        // grows while falling.
        AddPolypRockQuadraticStep(projectile, state.SpeedCurvePlace - QuadraticSpeedCurvePlace.OneMark, VerticalDirection.Down);
        AddPolypRockQuadraticStep(projectile, state.SpeedCurvePlace, VerticalDirection.Down);
        MovePolypRockHorizontally(projectile);
    }

    internal static void AddPolypRockQuadraticStep(EnemyProjectile projectile, QuadraticSpeedCurvePlace place, VerticalDirection direction)
    {
        // Only Y changes; the curve gives the magnitude and the direction gives its sign.
        SignedSixteenSixteen speed = place.Speed.Toward(direction);
        projectile.Position = projectile.Position.WithY(projectile.Position.Y.MovedBy(speed));
    }

    private static void MovePolypRockHorizontally(EnemyProjectile projectile) =>
        projectile.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
}
