using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.AssetExtraction.Assets;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>One room palette's 128 resident colours: bank $C8's scanner map to one
/// dialect family and a range chosen independently by the room state; FX types
/// 5/28/29 rewrite entries after that. Immutable ROM pixels, not authored
/// artwork: no licence column and outside artwork versioning.</summary>
public sealed partial class RoomStaticPalette : IStateGraphNode
{
    public RoomStaticPalette(ImmutableArray<RgbColor> colours) => Colours = Ensure.Count(ref colours, RoomStaticPaletteFormat.ColorCount, nameof(colours));
    public ImmutableArray<RgbColor> Colours { get; }
}

/// <summary>
/// ToArray hands each caller a fresh array, so writing to it cannot alter the immutable palette.
/// </summary>
static partial class RoomStaticPaletteImage
{
    /// <summary>A room's colours in ROM order; <see cref="RoomTileCache"/> composes a
    /// tile's renderers over a caller-supplied row's entries 0..63.</summary>
    internal static RgbColor[] Colours(RoomStaticPalette palette) =>
        Ensure.NotNull(palette, nameof(palette)).Colours.ToArray();
}

/// <summary>The floor format: one source-slot stream per palette
/// set. It follows the per-subPalette-set render format's rhythm — the 69 levels, the
/// IPS patch, the file names, the audit; it differs in carrying no tile identifiers,
/// because a palette is level-scope and rooms share them.</summary>
public static partial class RoomStaticPaletteFormat
{
    /// <summary>The floor format's container version: from zero, +1 per incompatible change,
    /// and every document type versions itself for its own life — this one, the render format,
    /// the string table, and the level database each carry their own.</summary>
    public const int Version = 1;

    /// <summary>
    /// Matches the count RoomStaticPalette passes to Ensure.Count; ByteCount derives from it as 128
    /// × 2 = 256.
    /// </summary>
    public const int ColorCount = 128;

    /// <summary>128 colours × 2 bytes: the byte field ingest writes and audit compares.</summary>
    public const int ByteCount = ColorCount * 2;

    /// <summary><c>room-palette-&lt;6 levels&gt;.json</c> for this palette set.</summary>
    public static string FileName(RoomPaletteSet set) =>
        "room-palette-" + InstalledArtworkNames.Hyphenated(RoomPaletteSetKeys.Installed.Of(set)) + ".json";
}

/// <summary>The room-palette floor decoded once per <see cref="GamePatchImage"/> and
/// shared: <see cref="RoomTileCache"/> reads a palette's colours from here rather
/// than copying them out of the canonical 256-byte record a second time, exactly as its
/// tiles read foreground and background pixels from <see cref="RoomTileGraphicsSets"/>.</summary>
public sealed partial class RoomStaticPalettes : IStateGraphNode
{
    internal readonly Dictionary<RoomPaletteSet, RoomStaticPalette> byRoomPaletteSet;

    public RoomStaticPalettes(IReadOnlyDictionary<RoomPaletteSet, RoomStaticPalette> palettes) {
        Ensure.NotNull(palettes, nameof(palettes));
        // Every tileset's palette set must map to a non-null palette, so a gap fails here rather
        // than later in Get. Tilesets that share a set are checked once each. Entries no tileset
        // uses are accepted and kept.
        foreach (var tileset in RoomTilesets.All) {
            var set = tileset.Palette;
            if (!palettes.TryGetValue(set, out var palette) || palette is null)
                throw new InvalidDataException($"RoomStaticPalettes lacks graphics set {tileset.GraphicsSet}'s {set}.");
        }
        // This is a copy, so later edits to the caller's dictionary never reach Get.
        byRoomPaletteSet = new(palettes);
    }

    /// <summary>
    /// The constructor only guarantees sets that some tileset uses. Any other set may be absent,
    /// and then this throws.
    /// </summary>
    public RoomStaticPalette Get(RoomPaletteSet set) =>
        byRoomPaletteSet.TryGetValue(set, out var palette)
            ? palette : throw new InvalidDataException($"No RoomStaticPalette is installed for {set}.");
}
