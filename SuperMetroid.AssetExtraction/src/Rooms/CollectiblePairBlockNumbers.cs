/*
 * Turns a collectible pair block into a block number, using the pair's place in
 * CollectibleBlockPairs.InTurn and its look. It throws when the pair or the look falls outside
 * those sets.
 */
using System;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class CollectiblePairBlockNumbers
{
  // Each collectible block pair takes two block numbers from 0x8E on:
  // its static look first, then its animated look.
  private const int FirstPairPrimaryLookBlock = 0x8E;
  private const int BlocksPerPair = 2;

  internal static int Of(CollectiblePairBlock block)
  {
    // For example, the second pair in turn with the Alternate look gives 0x8E + 1 * 2 + 1 = 0x91.
    return FirstPairPrimaryLookBlock
      + PlaceOf(block.Pair) * BlocksPerPair
      + LookOffset(block.Look);
  }

  private static int PlaceOf(CollectibleBlockPairs.Pair pair)
  {
    // The sequence is copied to a list on every call to find the pair's zero-based place; a place
    // of -1 means the pair is not in it.
    int place = CollectibleBlockPairs.InTurn.ToList().IndexOf(pair);
    if(place < 0)
    {
      throw new ArgumentOutOfRangeException(nameof(pair), pair, "Not a collectible block pair.");
    }

    return place;
  }

  private static int LookOffset(CollectibleLook look) => look switch
  {
    CollectibleLook.Primary   => 0,
    CollectibleLook.Alternate => 1,
    _                        => throw new ArgumentOutOfRangeException(nameof(look), look, "Undefined collectible look."),
  };

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if(!__registry.Begin(typeof(CollectiblePairBlockNumbers)))
    {
      return;
    }
    // Only a name is registered, as the class has no fields to describe.
    __registry.Name(typeof(CollectiblePairBlockNumbers), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.CollectiblePairBlockNumbers"));
  }
}
