/*
 * Gives the cartridge addresses of the title sequence's text streams, palette, character data and
 * floor map, plus the size of a timed entry and a 16-bit command mask.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Title playback streams, tiles, maps, and palette.</summary>
internal static partial class TitleSourceDefinitions
{
    /// <summary>
    /// Only these four phases have a text list, so an indexer lookup of any other phase throws
    /// KeyNotFoundException.
    /// </summary>
    internal static readonly FrozenDictionary<TitleSequencePhase, int> TextLists = new Dictionary<TitleSequencePhase, int>
    {
        [TitleSequencePhase.YearText] = 0x8B_A03D,
        [TitleSequencePhase.NintendoText] = 0x8B_A055,
        [TitleSequencePhase.PresentsText] = 0x8B_A079,
        [TitleSequencePhase.MetroidThreeText] = 0x8B_A09D,
    }.ToFrozenDictionary();

    internal const int Palette = 0x8C_E1E9;
    internal const int FloorCharacters = 0x94_E000;
    internal const int FloorMap = 0x96_FC04;
    internal const int ObjectCharacters = 0x95_80D8;
    internal const int BabyMetroidCharacters = 0x95_A5E1;

    internal const byte ObjectSizeAndBaseSelector = 3;

    internal const int TimedEntryByteCount = 4;
    internal const ushort CommandBit = 0x8000;
}
