namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The flight of a Super Missile.
/// </summary>
internal sealed partial class SuperMissileFlight : SamusStatefulShotBehavior<SuperMissileShotState>
{
    /// <summary>
    /// Unlike the link hold, flight needs terrain, camera and bombs as well as this missile's
    /// state.
    /// </summary>
    internal override void Run(SamusShotUpdate update, SuperMissileShotState state) =>
        update.Shots.Motion.FlySuperMissile(update.Terrain, update.Samus, update.Held, state, update.Camera, update.SamusBombs);
}
