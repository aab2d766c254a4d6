using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <remarks>Named/selected horizontal offset vocabulary. Values remain parity structure where noted.</remarks>
internal static partial class RidleyClawOffsets
{
  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(RidleyClawOffsets)))
      return;
    __registry.Name(typeof(RidleyClawOffsets), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyClawOffsets"));
  }
/// <summary>
/// Across holds 12, 0 and -12, symmetric about zero.
/// </summary>
internal static RidleyFacedX Across { get; } = new(12, 0, -12);
  /// <summary>Vertical stage movement, in pixels. Verified for standing (35), legs-half-extended (46), and
  /// legs-extended (56).</summary>
internal static RidleyClawDrop Below { get; } = new(
    Standing: 35,
    LegsHalfExtended: 46,
    LegsExtended: 56);
}
