using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Draygon's base motion helpers: the whole-body horizontal glide by the swoop
/// velocity, movement along a trig angle, and the periodic breath bubble. The
/// per-part motion stays in each <see cref="DraygonState"/>.
/// </summary>
internal sealed partial class DraygonMovement : IStateGraphNode
{
    private readonly RoomEffectActors _effectActors;

    internal DraygonMovement(RoomEffectActors effectActors)
    {
        _effectActors = effectActors;
    }

    /// <summary>Whole-body horizontal glide. The drift is summed onto the
    /// last-stored position, so anything else that moved the body between
    /// ticks rides along instead of being overwritten.</summary>
    internal static void MoveDraygonHorizontally(DraygonEnemyState state)
    {
        RoomEnemyPlace body = state.Body;

        // Only X changes, by SwoopVelocity each call; Y keeps whatever it already held.
        body.Position = body.Position.WithX(
            body.Position.X.MovedBy(state.SwoopVelocity));
    }

    /// <summary>Whenever the breath-bubble cadence is due, a bubble spawns
    /// above Draygon's mouth.</summary>
    internal void SpawnPeriodicDraygonBreathBubble(DraygonEnemyState state)
    {
        // The cadence is read from the body's own frame counter, so it follows that counter rather
        // than any shared clock.
        if (!DraygonCadenceDefinitions.BreathBubble.IsDue(state.Body.FrameCounter))
            return;

        // Whole drops any fraction of the body position before the mouth offset is added.
        _effectActors.SpawnRoomEffectActor(
            state.Body.Position.Whole + DraygonArenaDefinitions.BreathBubbleOffset,
            RoomEffectActorKind.DraygonBreathBubbles,
            SpriteGraphics.SharedStandard);
    }

    /// <summary>Move a body in a trig angle at a speed.</summary>
    internal static void MoveDraygonAtAngle(RoomEnemyPlace body, TrigonometryAngle angle, int speed) =>
        body.Position = body.Position.Advance(EnemyMath.VelocityAlong(angle, speed));
}
