/*
 * Gives the two BombTorizoHandDraw values, intact and cleared, text keys and registers this class,
 * that enum and its InstalledKeys type with a state-graph registry.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Torizo;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class BombTorizoHandDrawKeys
{
  internal static InstalledKeys<BombTorizoHandDraw> Installed { get; } = new(new Dictionary<BombTorizoHandDraw, string>
  {
    [BombTorizoHandDraw.Intact]  = "intact",
    [BombTorizoHandDraw.Cleared] = "cleared",
  });

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // Registration stops here when Begin returns false.
    if(!__registry.Begin(typeof(BombTorizoHandDrawKeys)))
    {
      return;
    }
    __registry.Name(typeof(BombTorizoHandDrawKeys), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.BombTorizoHandDrawKeys"));
    __registry.Enum<BombTorizoHandDraw>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw"));
    // The key-table type is registered last, after the enum it is keyed by.
    InstalledKeys<global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw>.__StateRegister(__registry);
  }
}
