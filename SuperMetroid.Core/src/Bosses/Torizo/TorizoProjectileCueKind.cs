/*
 * Names the cues that Torizo projectiles can raise: aiming, draw order, harm and shot blocking,
 * motion, falling and spawning. Several members combine two effects into one cue.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

internal enum TorizoProjectileCueKind
{
    AimSuperMissileAwayFromSamus,
    AimSuperMissileTowardSamus,
    BlockShots,
    Delete,
    DrawBehindSamus,
    DrawInFront,
    FloorImpactWaited,
    Follow,
    Hatch,
    MayTurnToSmoke,
    PersistOnContactAndDrawInFront,
    RaiseDust,
    ReturnToOrigin,
    SpawnOrbDrops,
    StartDroolFall,
    StartEggCharge,
    StartFragmentFall,
    StopBlockingShots,
    StopHarmingSamus,
    StopHarmingSamusAndDrawInFront,
    StopMoving,
    ThrowSuperMissile,
    TurnHarmful,
    TurnHarmfulAndStopBlockingShots
}
