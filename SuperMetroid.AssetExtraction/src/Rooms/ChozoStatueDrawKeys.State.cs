/*
 * Assigns text keys to three ChozoStatueDraw values: one for a Lower Norfair cleared hand and two
 * for clearing or blocking slope access. It also registers the class, the enum and its
 * InstalledKeys type with a state-graph registry.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class ChozoStatueDrawKeys
{
  /// <summary>
  /// The two slope-access keys carry a wrecked-ship prefix that their enum names lack.
  /// </summary>
  internal static InstalledKeys<ChozoStatueDraw> Installed { get; } = new(
    new Dictionary<ChozoStatueDraw, string>
    {
      [ChozoStatueDraw.LowerNorfairClearedHand]      = "lower-norfair-cleared-hand",
      [ChozoStatueDraw.ClearSlopeAccess]  = "wrecked-ship-clear-slope-access",
      [ChozoStatueDraw.BlockSlopeAccess]  = "wrecked-ship-block-slope-access",
    });

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if(!__registry.Begin(typeof(ChozoStatueDrawKeys)))
    {
      return;
    }
    __registry.Name(typeof(ChozoStatueDrawKeys), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.ChozoStatueDrawKeys"));
    __registry.Enum<ChozoStatueDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw"));
    InstalledKeys<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw>.__StateRegister(__registry);
  }
}
