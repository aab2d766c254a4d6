/*
 * Holds one bomb-spread piece's velocity in flight: gravity adds to vertical speed per call, walls
 * reverse horizontal direction, floors restore the launch speed, ceilings trim the rise.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Spatial;

public sealed partial class BombSpreadFlight
{
	internal BombSpreadFlight(SignedSixteenSixteen horizontalVelocity, SignedSixteenSixteen launchVelocity)
	{
		HorizontalVelocity = horizontalVelocity;
		LaunchVelocity = launchVelocity;
		// Flight begins at the launch speed, the same value each floor bounce restores.
		VerticalVelocity = launchVelocity;
	}

	public SignedSixteenSixteen HorizontalVelocity { get; private set; }
	public SignedSixteenSixteen VerticalVelocity { get; internal set; }
	internal SignedSixteenSixteen LaunchVelocity { get; }

	internal void Accelerate(SignedSixteenSixteen gravity) =>
		VerticalVelocity += gravity;

	internal void ReverseAtWall() =>
		HorizontalVelocity = -HorizontalVelocity;

	internal void BounceOffFloor() =>
		VerticalVelocity = LaunchVelocity;

	internal void StopRiseAtCeiling() =>
		VerticalVelocity = VerticalVelocity.WithoutWholePixels();
}
