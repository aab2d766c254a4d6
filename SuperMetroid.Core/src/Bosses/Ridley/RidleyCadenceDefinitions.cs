using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyCadenceDefinitions
{
  /// <summary>
  /// This static class holds no instance state, so registering it only gives the type its graph
  /// name.
  /// </summary>
  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(RidleyCadenceDefinitions)))
      return;
    __registry.Name(typeof(RidleyCadenceDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyCadenceDefinitions"));
  }
  /// <remarks>State $A33F and 17 state frames. Structure fields remain parity structure where noted.</remarks>
  internal static readonly UpdateCadence NorfairRidleyActs = new(2, 0);
  /// <remarks>State $A64C toggles Timer7B between 0x0A and zero.</remarks>
  internal static readonly UpdateAlternation BreakupFragmentHidden = new(countsEachWay: 1);
  /// <remarks>State $9324 uses odd frames.</remarks>
  internal static readonly UpdateAlternation CeresHurtFlashOddCount = new(countsEachWay: 1);
  /// <remarks>State $9C51, capsule column advance.</remarks>
  internal static readonly UpdateCadence GetawayCapsuleStep = new(4, 0);
  /// <remarks>State $A020, wing row advance.</remarks>
  internal static readonly UpdateCadence GetawayWingStep = new(8, 0);
  /// <remarks>State $95C4 alarm palette and lamp period.</remarks>
  internal static readonly UpdateCadence SelfDestructAlarmStep = new(4, 0);
}
