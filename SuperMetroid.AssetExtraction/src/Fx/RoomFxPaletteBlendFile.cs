/*
 * Defines the JSON shape for room-FX blend palettes and converts it both ways. Read deserializes
 * the document and requires version 3. It also needs one entry per catalogued tint and three
 * colours per tint, each channel within 0 to 31, and it builds a tint-to-colours map in catalogue
 * order. Write serializes a document with the shared artwork JSON options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

public sealed partial record RoomFxPaletteBlendDocument
{
    public required int Version { get; init; }
    public required Dictionary<string, PaletteRgb5[]> Blends { get; init; }
}

public static partial class RoomFxPaletteBlendFile
{
    public static Artwork.RoomFxBlendInks Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<RoomFxPaletteBlendDocument>(
            json, ArtworkJson.Options, "room-FX blend palette");
        // With the per-tint lookup below, this count check rejects both missing and surplus keys,
        // since any extra key would leave a tint's key unfound.
        if (document.Version != 3 || document.Blends == null
            || document.Blends.Count != RoomFxPaletteBlendDocumentRules.Ids.Count())
            throw new InvalidDataException("Room-FX blend palettes require the supported version and all eight selections.");
        // The result is keyed by tint, not by string key, so the installed key names stay inside
        // this file format.
        return new Artwork.RoomFxBlendInks(RoomFxPaletteBlendDocumentRules.Ids.ToDictionary(id => id, id =>
        {
            if (!document.Blends.TryGetValue(RoomFxPaletteBlendDocumentRules.Key(id), out PaletteRgb5[] inks)
                || inks == null || inks.Length != 3)
                throw new InvalidDataException($"Room-FX blend {id} requires three colors.");
            RgbColor[] colors = new RgbColor[inks.Length];
            for (int index = 0; index < inks.Length; index++)
            {
                PaletteRgb5 ink = inks[index];
                // Each channel must fit in five bits; 31 is the largest such value.
                if (ink == null || ink.Red is < 0 or > 31 || ink.Green is < 0 or > 31 || ink.Blue is < 0 or > 31)
                    throw new InvalidDataException($"Room-FX blend {id} color {index} requires RGB components from zero through 31.");
                colors[index] = ink.ToRgbColor();
            }
            return colors;
        }));
    }

    /// <summary>
    /// Extract returns these bytes directly as the extracted asset.
    /// </summary>
    public static byte[] Write(RoomFxPaletteBlendDocument document)
        => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<RoomFxPaletteBlendDocument>(ArtworkJson.Options));
}
