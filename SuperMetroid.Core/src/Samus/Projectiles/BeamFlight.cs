/*
 * Each update moves a beam shot through FlyBeam, given the update's terrain, Held state and
 * camera.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class BeamFlight : SamusShotBehavior
{
	internal override void Run(SamusShotUpdate update) =>
		update.Shots.Motion.FlyBeam(update.Terrain, update.Held, update.Camera);
}
