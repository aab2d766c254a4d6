using SuperMetroid.Core;


namespace SuperMetroid.Core.Compatibility;

/// <summary>Phantoon's door block keeps its solid tiles for one logical update after his dying-centre mark.</summary>
public static partial class PhantoonDoorBlockHeldSolid
{
  /// <summary>Logical updates after the dying-centre handler records the centre while the block stays solid.</summary>
  public const int HeldUpdates = 1;

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PhantoonDoorBlockHeldSolid)))
      return;

    // Only the name is registered, because this rule holds a constant and no per-game state.
    __registry.Name(typeof(PhantoonDoorBlockHeldSolid), new StateGraphName("SuperMetroid.Core.Compatibility.PhantoonDoorBlockHeldSolid"));
  }
}
