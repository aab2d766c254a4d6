/*
 * Decides whether a power bomb's grown width in whole pixels has reached the 256-pixel hold point,
 * and registers the class by name only, since it keeps no per-game state.
 */
using SuperMetroid.Core;


namespace SuperMetroid.Core.Compatibility;

internal static partial class PowerBombGrowthHold
{
  internal const int HoldingPixels = 256;
  /// <summary>
  /// Holds from 256 whole pixels upward: 255 does not hold and 256 does.
  /// </summary>
  internal static bool Holds(int grownWholePixels) =>
    Ensure.BetweenInclusive(0, int.MaxValue, grownWholePixels) >= HoldingPixels;

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // A false Begin means this registry has already seen the type, so it is not named twice.
    if (!__registry.Begin(typeof(PowerBombGrowthHold)))
      return;

    __registry.Name(typeof(PowerBombGrowthHold), new StateGraphName("SuperMetroid.Core.Compatibility.PowerBombGrowthHold"));
  }
}
