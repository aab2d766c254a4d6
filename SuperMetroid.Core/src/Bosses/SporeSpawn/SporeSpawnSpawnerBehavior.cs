/*
 * Runs the ceiling spawner projectiles of the Spore Spawn fight and creates the spores they
 * release. Each frame in the Releasing motion, ReleaseSpores counts down a per-spawner wait. When
 * the wait reaches zero it restarts the release animation and draws a new random wait. That
 * animation's SpawnSpore cue comes back through RunCue, which allocates a spore at the spawner's
 * position and starts its entry in the spore behavior's Drifts table, using the drift direction
 * and boss state from the spawner's Emitters entry. Both paths read that entry.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraph]
internal sealed partial class SporeSpawnSpawnerBehavior(
    [StateGraphArgument] EnemyRoomBinding room,
    [StateGraphArgument] EnemyProjectileEngine projectiles,
    [StateGraphArgument] SporeSpawnSporeBehavior spores)
    : EnemyProjectileMotionBehavior<SporeSpawnSpawnerMotion>
    , IEnemyProjectileCues<SporeSpawnCeilingCue>
{
    internal EnemyProjectileStates<SporeSpawnEmitterState> Emitters { get; } = new();

    internal override EnemyProjectileAnimation ShotAnimation() =>
        new SporeSpawnCeilingAnimation(this, SporeSpawnCeilingSegment.SpawnerClosed);

    /// <summary>
    /// Built once on first access through the field-backed null-coalescing assignment; Releasing is
    /// the only motion with an entry.
    /// </summary>
    private IdentityTable<SporeSpawnSpawnerMotion, Action<EnemyProjectileMotionContext>> MoveForSporeSpawnSpawnerMotion =>
        field ??= new(new Dictionary<SporeSpawnSpawnerMotion, Action<EnemyProjectileMotionContext>>
        {
            [SporeSpawnSpawnerMotion.Releasing] = context => ReleaseSpores(context.Projectile),
        });

    internal override void Move(EnemyProjectileMotionContext context, SporeSpawnSpawnerMotion motion) =>
        MoveForSporeSpawnSpawnerMotion[motion](context);

    private IdentityTable<SporeSpawnCeilingCue, Action<EnemyProjectileCueContext>> RunCueForCeilingCue =>
        field ??= new(new Dictionary<SporeSpawnCeilingCue, Action<EnemyProjectileCueContext>>
        {
            [SporeSpawnCeilingCue.SpawnSpore] = context =>
            {
                var spawner = context.Projectile;
                var emitter = Emitters.Of(spawner);
                SpawnSporeSpawnSpore(
                    spawner.Position.Whole,
                    emitter.Drift,
                    emitter.SporeSpawn);
            },
        });

    public void RunCue(EnemyProjectileCueContext context, SporeSpawnCeilingCue cue) =>
        RunCueForCeilingCue[cue](context);

    internal void SpawnSporeSpawnSpore(
        Position16<RoomPixels> position,
        HorizontalDirection drift,
        SporeSpawnEnemyState sporeSpawn)
    {
        // The sporeSpawn null check runs before allocation, and the spore's graphics share the
        // boss's sprite colours.
        var spore = projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.SporeSpawnSpore,
            spores,
            SpriteGraphics.SharedIn(Ensure.NotNull(sporeSpawn, nameof(sporeSpawn)).Colours.Sprites),
            new SporeSpawnSporeAnimation(spores, SporeSpawnSporeSegment.Spore));
        // On a null allocation no spore exists, so returning here also skips creating a Drifts
        // entry.
        if (spore is null)
        {
            return;
        }

        // Only the whole-pixel part of the allocated position is overwritten with the spawner's
        // position.
        spore.Position = spore.Position.WithWhole(position);
        spores.Drifts.Start(spore, new SporeSpawnSporeState(drift));
    }

    private void ReleaseSpores(EnemyProjectile spawner)
    {
        var emitter = Emitters.Of(spawner);
        // While generation is suppressed the wait is left untouched, so counting resumes from the
        // same value afterwards.
        if (emitter.SporeSpawn.SporeGenerationSuppressed)
        {
            return;
        }

        // A wait of zero triggers a release. For example, if 3 is drawn, the same frame's
        // decrement leaves 2, the next frames give 1 and then 0, and the fourth frame releases
        // again, so spores come every 3 frames.
        if (emitter.ReleaseWait.IsZero)
        {
            spawner.StartAnimation(new SporeSpawnCeilingAnimation(
                this,
                SporeSpawnCeilingSegment.SpawnerRelease));
            emitter.ReleaseWait = WrappingCountdown.Start(room.Random.Next(SporeSpawnRandomDefinitions.SporeReleaseWait));
        }

        emitter.ReleaseWait = emitter.ReleaseWait.Decrement().Remaining;
    }
}
