using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>Pipe bugs carry a floor-relative height as a whole coordinate with a fraction. Their respawn path keeps the initialised
/// data, so turning the screen while an old one is still dying restarts it at its spawn height rather than resuming a rise from there.</summary>
public static partial class PipeBugEmergenceRise
{
  /// <summary>
  /// The fraction has 16 bits, so it stays in 0 to 0xFFFF.
  /// </summary>
  private const int FractionRange = 0x10000;

  /// <summary>
  /// Rises one whole and one fraction step, borrowing when the fraction is zero: 80 with fraction 0
  /// becomes 78 with 0xFFFF, and 80 with 3 becomes 79 with 2.
  /// </summary>
  public static FixedCoordinate Risen(FixedCoordinate height) => new(CoordinateAxis.Wrap(height.Whole - (height.Fraction == 0 ? 2 : 1)), (height.Fraction + FractionRange - 1) % FractionRange);

  /// <summary>
  /// The spawn Y fills both parts, so spawn 0x40 gives whole 0x40 with fraction 0x40.
  /// </summary>
  public static FixedCoordinate Respawned(int spawnY) => new(spawnY, spawnY);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PipeBugEmergenceRise)))
      return;

    __registry.Name(typeof(PipeBugEmergenceRise), new StateGraphName("SuperMetroid.Core.Compatibility.PipeBugEmergenceRise"));
  }
}
