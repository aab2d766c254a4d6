/*
 * Holds a fixed Phantoon door-block centre of zero room pixels and registers this class, then its
 * offset type, with the state graph.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The door-block centre Phantoon reads at his centre marker.</summary>
public static partial class PhantoonSolidifyingCentre
{
  public static Offset16<RoomPixels> Centre { get; } = Offset16<RoomPixels>.Zero;

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PhantoonSolidifyingCentre)))
      return;

    __registry.Name(typeof(PhantoonSolidifyingCentre), new StateGraphName("SuperMetroid.Core.Compatibility.PhantoonSolidifyingCentre"));
    // This runs only when Begin returned true.
    Offset16<RoomPixels>.__StateRegister(__registry);
  }
}
