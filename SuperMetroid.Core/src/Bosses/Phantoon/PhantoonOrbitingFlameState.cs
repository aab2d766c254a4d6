using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

// One of the flames that surround Phantoon's ghost. Each keeps its own angle round him, the step
// that angle turns by on every update, its distance from him, and a countdown it holds once it has
// reached its full radius.
//
// See doc/dev/designs/phantoon/boss-enemy-model.md, `Phantoon` and `PhantoonOrbitingFlame`.
internal sealed partial class PhantoonOrbitingFlameState : EnemyProjectileState
{
    // The flame is born in Phantoon's setup, which has already chosen the angle it starts at.
    public PhantoonOrbitingFlameState(PhantoonEnemyState phantoon, TrigonometryAngle angle)
    {
        Phantoon = Ensure.NotNull(phantoon);
        Angle = angle;
        // The hold has only a getter, so this one countdown stays with the flame for its whole
        // life. It is counted down but never replaced.
        FullRadiusHold = new();
    }

    internal PhantoonEnemyState Phantoon { get; }

    // $05C1: the flame's angle round the surround, which it turns a little on every update.
    internal TrigonometryAngle Angle { get; set; }

    // $05C3: the step the angle turns by on every update.
    internal TrigonometryAngle TurnPerUpdate { get; init; }

    // $05C7: the distance from Phantoon, never below zero.
    internal int Radius
    {
        get;
        // Every write goes through the at-least-zero check, so the stored radius is always what
        // that check hands back.
        set => field = Ensure.AtLeastZero(value);
    }

    // Counts down once the flame has reached its full radius.
    internal BossCountdown FullRadiusHold { get; }
}
