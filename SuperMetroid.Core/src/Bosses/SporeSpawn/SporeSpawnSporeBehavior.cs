/*
 * Moves spawned spores and handles the cues raised by their animations. Each frame DriftSpore
 * steps a spore along a repeating path kept in its Drifts entry. The X offset is mirrored for
 * leftward drift, and the spore is deleted once it reaches row 768 or lower. Cues set impact
 * properties, queue the kill sound, roll a drop from the spore chance table at the spore's
 * position, and delete the spore. The spawner's SpawnSporeSpawnSpore starts each Drifts entry when
 * it creates a spore.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraph]
internal sealed partial class SporeSpawnSporeBehavior(
    [StateGraphArgument] EnemyDeathsAndDrops deathsAndDrops)
    : EnemyProjectileMotionBehavior<SingleMotion>
    , IEnemyProjectileCues<SporeSpawnSporeCue>
{
    internal EnemyProjectileStates<SporeSpawnSporeState> Drifts { get; } = new();

    internal override EnemyProjectileAnimation ShotAnimation() =>
        new SporeSpawnSporeAnimation(this, SporeSpawnSporeSegment.SporeShot);

    internal override void Move(EnemyProjectileMotionContext context, SingleMotion motion) =>
        DriftSpore(context.Projectile);

    private IdentityTable<SporeSpawnSporeCue, Action<EnemyProjectileCueContext, EnemyProjectile>> RunCueForSporeCue =>
        field ??= new(new Dictionary<SporeSpawnSporeCue, Action<EnemyProjectileCueContext, EnemyProjectile>>
        {
            [SporeSpawnSporeCue.SetImpactProperties] = (context, spore) => SetImpactProperties(spore),
            [SporeSpawnSporeCue.QueueKilledSound] = (context, spore) => deathsAndDrops.QueueEnemyKilledSound(),
            [SporeSpawnSporeCue.RequestDrop] = (context, spore) => deathsAndDrops.SpawnEnemyDropFromChanceTable(
                spore.Position.Whole,
                SporeSpawnProjectileDefinitions.SporeDropChances,
                context.Samus),
            [SporeSpawnSporeCue.Delete] = (context, spore) => spore.Delete(),
        });

    public void RunCue(EnemyProjectileCueContext context, SporeSpawnSporeCue cue) =>
        RunCueForSporeCue[cue](context, context.Projectile);

    internal void DriftSpore(EnemyProjectile spore)
    {
        var drift = Drifts.Of(Ensure.NotNull(spore, nameof(spore)));
        // The path entry stores X as a rightward amount. With entry (2, 1), a Left drift moves the
        // spore by (-2, +1).
        var motion = drift.PathStep.Entry;
        int horizontal = motion.X;
        if (drift.Drift == HorizontalDirection.Left)
        {
            horizontal = -horizontal;
        }
        spore.Position = spore.Position.WithWholeX(spore.Position.X.Whole + horizontal);
        spore.Position = spore.Position.WithWholeY(spore.Position.Y.Whole + motion.Y);
        // Deletion does not stop the method; the path step below still advances.
        if (spore.Position.Y.Whole >= 768)
        {
            spore.Delete();
        }
        // NextInCycle steps to the next path entry, so the drift pattern repeats for as long as
        // the spore lives.
        drift.PathStep = drift.PathStep.NextInCycle;
    }

    private static void SetImpactProperties(EnemyProjectile spore)
    {
        // These settings make the spore harmless on contact, remove it when it touches Samus, and
        // let Samus's shots pass through it.
        spore.Damage = 0;
        spore.CanDamageSamus = true;
        spore.PersistsOnSamusContact = false;
        spore.BlocksSamusProjectiles = false;
    }
}
