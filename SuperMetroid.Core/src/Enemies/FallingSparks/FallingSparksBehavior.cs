/*
 * Spawns falling sparks as enemy projectiles and moves them each frame. SpawnFallingSpark
 * allocates a projectile tied to the Spark behavior, places it below its source, rolls a
 * horizontal step and starts its FallingSparkState. The Spark motion then calls FallFallingSpark
 * each frame. While vertical speed is not negative, that method probes downward and either starts
 * the floor impact or adds gravity. It then applies both speeds to the position and may leave a
 * trail. The impact makes vertical speed negative, so from then on the spark only drifts and
 * rises, with no further floor checks or gravity.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FallingSparks;

internal sealed partial class FallingSparksBehavior
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEffectActors _effectActors;
    private readonly FallingSparkFloorProbe _floorProbe;

    internal FallingSparksBehavior(
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        RoomEffectActors effectActors,
        FallingSparkFloorProbe floorProbe)
    {
        _room = room;
        _projectiles = projectiles;
        _effectActors = effectActors;
        _floorProbe = floorProbe;
        // The method group binds to the private overload taking a motion context, which unpacks it
        // into the public overload.
        Spark = new(
            FallFallingSpark,
            SingleMotion.Moving);
    }

    internal void SpawnFallingSpark(RoomEnemyOccupant occupant, RoomEnemyPlace source)
    {
        EnemyProjectile? sparkRecord = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.FallingSpark,
            Spark,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new FallingSparkAnimation(FallingSparkSegment.Falling));
        // If no projectile slot is free, nothing spawns, and the room random is not drawn because
        // the roll comes later.
        if (sparkRecord is not { } spark)
        {
            return;
        }

        // For example, a source at whole Y 100 puts the spark at whole Y 108.
        spark.Position = source.Position.WithWholeY(source.Position.Y.Whole + FallingSparkMotionDefinitions.SpawnBelowSource);
        // Velocity stays zero because motion is applied by editing Position directly from the
        // state's speeds.
        spark.Velocity = new(SignedEightEight.Zero, SignedEightEight.Zero);
        int launchSelector = _room.Random.Generate();
        // The callback supplies the session's overread value, which the PastAuthored entry needs
        // since it has no step of its own.
        SignedSixteenSixteen horizontalStep = FallingSparkLaunchDefinitions.Launch.Choose(launchSelector)
            .DriftWith(() => _room.Session.Overreads.FallingSparkUnauthoredLaunch);
        Spark.States.Start(spark, new FallingSparkState(horizontalStep));
    }

    internal void FallFallingSpark(EnemyProjectile projectile, RoomLevelData level, int frameCycle)
    {
        FallingSparkState state = Spark.States.Of(projectile);
        if (!state.VerticalSpeed.IsNegative)
        {
            // The step size comes from the floor probe for the current speed, and a true result
            // counts as reaching the floor.
            if (EnemyProjectileEngine.MoveProjectileAxis(
                projectile, level, Axis.Vertical, _floorProbe.CreepFor(state.VerticalSpeed)))
            {
                BeginFallingSparkFloorImpact(projectile);
                // On the impact frame the spark gets no speed, position change or trail.
                return;
            }

            SignedSixteenSixteen droppedSpeed = state.VerticalSpeed + FallingSparkMotionDefinitions.Gravity;
            // This caps speed below 4 whole pixels. From zero, speed climbs by 0.25 to 3.75. The
            // next step gives 4.0, which keeps the old whole part 3 with the new fraction, so
            // speed falls back to 3.0 and climbs again.
            state.VerticalSpeed = droppedSpeed.WholePixels < FallingSparkMotionDefinitions.TerminalWholeSpeed
                ? droppedSpeed
                : droppedSpeed.WithWholePixels(state.VerticalSpeed.WholePixels);
        }

        AddFallingSparkVerticalVelocity(projectile);
        AddFallingSparkHorizontalVelocity(projectile);
        // The trail check runs while falling and while rising after impact.
        if (FallingSparkCadenceDefinitions.SparkTrail.IsDue(frameCycle))
        {
            SpawnFallingSparkTrail(projectile);
        }
    }

    private void AddFallingSparkVerticalVelocity(EnemyProjectile projectile)
    {
        projectile.Position = projectile.Position.AdvanceY(Spark.States.Of(projectile).VerticalSpeed);
    }

    internal void AddFallingSparkHorizontalVelocity(EnemyProjectile projectile)
    {
        projectile.Position = projectile.Position.AdvanceX(Spark.States.Of(projectile).HorizontalStep);
    }

    internal void BeginFallingSparkFloorImpact(EnemyProjectile projectile)
    {
        projectile.StartAnimation(new FallingSparkAnimation(FallingSparkSegment.HitFloor));
        FallingSparkState state = Spark.States.Of(projectile);
        // For example, a step of 1/8 pixel becomes 1/2 pixel per frame after impact.
        state.HorizontalStep *= FallingSparkMotionDefinitions.ImpactDriftScale;
        state.VerticalSpeed = FallingSparkMotionDefinitions.ImpactBounce;
        // The spark moves up 2 whole pixels here, and the negative speed keeps it out of the floor
        // branch from then on.
        projectile.Position = projectile.Position.WithWholeY(projectile.Position.Y.Whole - FallingSparkMotionDefinitions.ImpactLift);
    }

    private void SpawnFallingSparkTrail(EnemyProjectile projectile)
    {
        _effectActors.SpawnRoomEffectActor(projectile.Position.Whole, RoomEffectActorKind.FallingSparkTrail, projectile.Graphics);
    }

    internal StatefulSingleMotionProjectileBehavior<FallingSparkState> Spark { get; }

    private void FallFallingSpark(EnemyProjectileMotionContext context)
    {
        // ShortCounter is narrowed to int and serves as the frame cycle for the trail cadence.
        FallFallingSpark(context.Projectile, context.Level, (int)context.ShortCounter);
    }
}
