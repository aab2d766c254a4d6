/*
 * Builds a bomb's starting flight from a spread definition, reducing its vertical velocity by one
 * whole pixel per 64 held-down updates.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class SamusBombSpreadLaunches
{
  internal static BombSpreadFlight Launch(
    BombSpreadLaunchDefinition launch,
    int heldDownUpdates)
  {
    // Values 0 to 192 give 0 to 3; for example, 130 gives 2, so Centre's minus 1.5 becomes minus
    // 3.5.
    int releaseIndex = Ensure.BetweenInclusive(0, 192, heldDownUpdates, nameof(heldDownUpdates))
      / 64;
    return new BombSpreadFlight(
      launch.HorizontalVelocity,
      launch.VerticalVelocity - SignedSixteenSixteen.FromWholePixels(releaseIndex));
  }
}
