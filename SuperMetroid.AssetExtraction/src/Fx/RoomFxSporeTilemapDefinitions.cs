/*
 * Returns the tilemap attribute word for each of the 1056 spore tilemap entries. Every index in
 * range gets 0x1800, and any other index throws.
 */
using System;

namespace SuperMetroid.AssetExtraction.Fx;

public static partial class RoomFxSporeTilemapDefinitions
{
    public static ushort Attributes(int index)
    {
        if (index is < 0 or >= 1056) throw new ArgumentOutOfRangeException(nameof(index));
        return 0x1800;
    }
}
