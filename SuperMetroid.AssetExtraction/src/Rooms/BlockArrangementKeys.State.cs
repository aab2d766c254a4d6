/*
 * Maps each BlockArrangement value to a fixed lowercase text key. It also registers this class,
 * the enum and the InstalledKeys type for that enum with a state-graph registry, so each of them
 * has a name when state is written or read.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class BlockArrangementKeys
{
  internal static InstalledKeys<BlockArrangement> Installed { get; } = new(new Dictionary<BlockArrangement, string>
  {
    [BlockArrangement.Single]     = "single",
    [BlockArrangement.Horizontal] = "horizontal",
    [BlockArrangement.Vertical]   = "vertical",
    [BlockArrangement.Square]     = "square",
  });

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // When Begin returns false, the name, enum and key-table registrations below are all skipped.
    if(!__registry.Begin(typeof(BlockArrangementKeys)))
    {
      return;
    }
    __registry.Name(typeof(BlockArrangementKeys), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.BlockArrangementKeys"));
    __registry.Enum<BlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement"));
    InstalledKeys<global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement>.__StateRegister(__registry);
  }
}
