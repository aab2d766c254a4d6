/*
 * Runs a power bomb shot by handing its terrain, shot and bomb system to the shared chainsaw fuse.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class ChainsawPowerBombShot : SamusShotBehavior
{
    internal override void Run(SamusShotUpdate update) =>
        update.Shots.Chainsaw.RunPowerBombFuse(update.Terrain, update.Shot, update.SamusBombs);
}
