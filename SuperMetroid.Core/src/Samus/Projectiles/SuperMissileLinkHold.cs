namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Holds a linked Super Missile in place on its link.
/// </summary>
internal sealed partial class SuperMissileLinkHold : SamusStatefulShotBehavior<SuperMissileShotState>
{
    /// <summary>
    /// The state goes unused here; holding works from the shot alone.
    /// </summary>
    internal override void Run(SamusShotUpdate update, SuperMissileShotState state) => update.Shots.Motion.HoldSuperMissileLink(update.Shot);
}
