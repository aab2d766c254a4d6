/*
 * Turns World Map editor assets into game-ready data and stores label layouts. WorldMapCharacters
 * reads two indexed PNG images of fixed sizes, encodes them into SNES planar tile bytes, and hands
 * callers copies of that data. WorldMapLabelFile parses label JSON, checks the version, the area
 * count and each label's coordinate range, and also writes a label document back as UTF-8 JSON.
 * The arrow records describe the map arrow layout, whose format number and file name are set in
 * MapArrowFormat.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map
{
    /// <summary>Foreground and background World Map tiles encoded as planar character data.</summary>
    public sealed partial class WorldMapCharacters : IStateGraphNode
    {
        readonly byte[] foreground;
        readonly byte[] background;

        WorldMapCharacters(byte[] foreground, byte[] background)
        {
            this.foreground = foreground;
            this.background = background;
        }

        /// <summary>Reads the 128×344 foreground and 128×48 background indexed images.</summary>
        public static WorldMapCharacters Read(Stream foregroundPng, Stream backgroundPng)
        {
            var foreground = IndexedPng.Read(
                foregroundPng,
                new Extent16<ImagePixels>(128, 344));
            var background = IndexedPng.Read(
                backgroundPng,
                new Extent16<ImagePixels>(128, 48));
            // The foreground is encoded at 4 bits per pixel and the background at 2. For example,
            // 128×344 pixels at 4 bits come to 22016 bytes, and 128×48 pixels at 2 bits come to
            // 1536 bytes.
            return new WorldMapCharacters(
                SnesPlanarTileEncoder.Encode(foreground.Pixels, foreground.Size, 4),
                SnesPlanarTileEncoder.Encode(background.Pixels, background.Size, 2));
        }

        /// <summary>Foreground 4BPP tile data.</summary>
        public byte[] ForegroundCharacters()
            => (byte[])foreground.Clone();

        /// <summary>Background 2BPP tile data.</summary>
        public byte[] BackgroundCharacters()
            => (byte[])background.Clone();
    }

    /// <summary>Stores and validates editor-saved World Map label coordinates.</summary>
    public static partial class WorldMapLabelFile
    {
        public static WorldMapLabelPositions Read(Stream json)
        {
            WorldMapLabelDocument document;
            try
            {
                document = JsonAssetDocument.Read<WorldMapLabelDocument>(
                    json,
                    ArtworkJson.Options);
            }
            catch (JsonException error) { throw new InvalidDataException("Invalid world-map label layout JSON.", error); }
            // Areas is a dictionary, so its keys are distinct. Requiring six entries and then
            // finding each of the six area names means the keys are exactly those areas.
            if (document.Version != 1 || document.Areas is null || document.Areas.Count != 6)
                throw new InvalidDataException("World-map labels require version 1 and exactly the six Zebes areas.");
            return new(
                Required(AreaId.Crateria), Required(AreaId.Brinstar), Required(AreaId.Norfair),
                Required(AreaId.WreckedShip), Required(AreaId.Maridia), Required(AreaId.Tourian));

            Offset16<ScreenPixels> Required(AreaId area)
            {
                var name = AreaIdKeys.Installed.Of(area);
                // A missing name yields the default position (0, 0). The range check below then
                // rejects it, so an absent area reports the range error.
                var position = document.Areas.TryGetValue(name, out var value) ? value : default;
                // A label at X=0 or Y=224 is rejected, while a label at (255, 223) passes.
                if (position.X is < 1 or > 255 || position.Y is < 1 or > 223)
                    throw new InvalidDataException($"World-map label {name} requires X=1..255 and Y=1..223.");
                return position;
            }
        }

        /// <summary>
        /// No version or range checks are made before writing. The caller owns the stream, which is
        /// neither flushed nor closed here.
        /// </summary>
        public static void Write(Stream json, WorldMapLabelDocument document)
        {
            var encoded = JsonSerializer.SerializeToUtf8Bytes(
                document,
                AssetExtractionJson.Info<WorldMapLabelDocument>(ArtworkJson.Options));
            json.Write(encoded);
        }
    }
}

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork
{
    /// <summary>Map arrow layout: format version and arrow positions by key.</summary>
    public sealed partial record MapArrowDocument : IStateGraphNode
    {
        public required int Version { get; init; }
        public required Dictionary<string, MapArrowEntry> Arrows { get; init; }
    }

    public sealed partial record MapArrowEntry : IStateGraphNode
    {
        /// <summary>
        /// Position is left out of the JSON, so only X and Y are stored.
        /// </summary>
        [JsonIgnore]
        public Offset16<ScreenPixels> Position => new(X, Y);
        public required int X { get; init; }
        public required int Y { get; init; }
    }

    /// <summary>File name and version of the map arrow layout.</summary>
    public static partial class MapArrowFormat
    {
        /// <summary>
        /// The arrow layout has its own format number, separate from the label file's version 1.
        /// </summary>
        public const int Version = 2;
        public const string FileName = "map-arrows.json";
    }
}
