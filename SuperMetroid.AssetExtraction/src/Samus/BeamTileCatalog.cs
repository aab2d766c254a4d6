/*
 * Turns cartridge bytes into beam tile images and holds the compiled per-beam tile sheets. The
 * extractor walks each pictured beam selection, follows its pointer into character data and writes
 * a 4bpp indexed PNG for it. The catalog keeps one atlas per pictured selection next to the
 * installed palettes and hyper beam effect colours. The charge flare records carry per-key pixel
 * offsets that are range-checked on init.
 */
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

    /// <summary>Compiled sheets, one per pictured beam selection. Palettes ride along as catalogue identity, never as an ambiguous bitmap palette.</summary>
    public sealed partial class BeamTileCatalog : IStateGraphNode
    {
        private readonly IReadOnlyDictionary<SamusBeamCombination, BeamTileAtlas> sheets;

        public InstalledBeamPalettes Palettes { get; }

        public HyperBeamFxColours HyperBeamFxColors { get; }

        internal BeamTileCatalog(
            IReadOnlyDictionary<SamusBeamCombination, BeamTileAtlas> sheets,
            InstalledBeamPalettes palettes,
            HyperBeamFxColours hyperBeamFxColors
        ) {
            this.sheets = sheets;
            Palettes = palettes;
            HyperBeamFxColors = hyperBeamFxColors;
        }

        internal static BeamTileCatalog FromAtlases(
            IReadOnlyDictionary<SamusBeamCombination, BeamTileAtlas> sheets,
            InstalledBeamPalettes palettes,
            HyperBeamFxColours hyperBeamFxColors) {
            Ensure.NotNull(sheets);

            // Rejects extra keys as well as missing or null atlases: the count must match the
            // pictured list exactly, and each pictured selection must map to a non-null atlas.
            if (sheets.Count != BeamTileAtlasDefinitions.Pictured.Count
                || BeamTileAtlasDefinitions.Pictured.Any(selection => !sheets.TryGetValue(selection, out var atlas) || atlas is null)) {
                throw new ArgumentException("Every beam selection needs a compiled atlas.", nameof(sheets));
            }

            // Copies the entries into a new dictionary so the catalog is not tied to the caller's
            // instance.
            return new BeamTileCatalog(
                sheets.ToDictionary(entry => entry.Key, entry => entry.Value),
                palettes,
                hyperBeamFxColors);
        }

        public ReadOnlyMemory<byte> Resolve(SamusBeamCombination beam) =>
            Ensure.Listed(sheets, beam, nameof(beam)).Characters;
    }

    /// <summary>Compiled from cartridge bytes.</summary>
    public static partial class BeamTileExtractor
    {
        public static Dictionary<string, byte[]> Extract(ISnesAddressSpace bus)
        {
            Dictionary<string, byte[]> images = new();

            foreach (SamusBeamCombination selection in BeamTileAtlasDefinitions.Pictured) {
                // The table holds 16-bit entries, so the selection's index is doubled to reach its
                // word; for example, index 3 reads the word at offset 6.
                int pointer = RomDataReader.ReadWordFixedBank(bus, SamusSourceDefinitions.TilePointers.Value + selection.TableIndex * 2);
                // Reads 256 bytes, which at 4 bits per pixel is eight 32-byte tiles, exactly one
                // row of 8.
                byte[] raw = SnesGraphics.DecodePlanarTiles(
                    RomDataReader.ReadFixedBank(bus, SamusSourceDefinitions.CharacterDataBank.Value | pointer, 256),
                    bitsPerPixel: 4,
                    tilesPerRow: 8,
                    out Extent16<ImagePixels> size);
                using MemoryStream stream = new();
                // Uses a fixed 16-entry diagnostic palette because palettes are kept in the
                // catalog, not in the bitmap.
                IndexedPng.Write(stream, size, raw, SnesGraphics.DiagnosticPalette(16));
                // Add throws if two selections produce the same file name.
                images.Add(BeamTileAtlasDefinitions.FileName(selection), stream.ToArray());
            }

            return images;
        }
    }

/// <summary>Charge flare offset in room pixels, each axis within the signed 16-bit range.</summary>
public sealed partial record ChargeFlareOffset : IStateGraphNode
{
    /// <summary>
    /// Derived from X and Y, so it is left out of JSON to avoid storing the same data twice.
    /// </summary>
    [JsonIgnore]
    public Offset16<RoomPixels> Offset => Offset16<RoomPixels>.Of(X, Y);

    public required int X {
        get;

        // Accepts only values from -32768 to 32767, so that Offset16 can hold X.
        init => field = Ensure.BetweenInclusive(short.MinValue, short.MaxValue, value);
    }

    public required int Y {
        get;

        init => field = Ensure.BetweenInclusive(short.MinValue, short.MaxValue, value);
    }
}

/// <summary>Explicit checked-in placement document.</summary>
public sealed partial record ChargeFlarePlacementDocument : IStateGraphNode
{
    public required int Version { get; init; }

    /// <summary>
    /// Each offset has already been checked against the signed 16-bit range when it is set.
    /// </summary>
    public required Dictionary<string, ChargeFlareOffset> Offsets { get; init; }
}
