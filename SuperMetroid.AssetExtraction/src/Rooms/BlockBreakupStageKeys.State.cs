/*
 * Pairs each of the four BlockBreakupStage values, from rock through gone, with a lowercase text
 * key. It also registers the owning class, the enum and the InstalledKeys type for that enum with
 * a state-graph registry.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class BlockBreakupStageKeys
{
  internal static InstalledKeys<BlockBreakupStage> Installed { get; } = new(new Dictionary<BlockBreakupStage, string>
  {
    [BlockBreakupStage.Rock]   = "rock",
    [BlockBreakupStage.Pieces] = "pieces",
    [BlockBreakupStage.Dust]   = "dust",
    [BlockBreakupStage.Gone]   = "gone",
  });

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // A false result from Begin skips every registration after it.
    if(!__registry.Begin(typeof(BlockBreakupStageKeys)))
    {
      return;
    }
    __registry.Name(typeof(BlockBreakupStageKeys), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.BlockBreakupStageKeys"));
    __registry.Enum<BlockBreakupStage>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage"));
    // The key-table type is registered last, after the enum it is keyed by.
    InstalledKeys<global::SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage>.__StateRegister(__registry);
  }
}
