/*
 * Reads three colour words per catalogued tint from cartridge data, keeps their per-channel fade
 * levels, and writes the result as a version-3 JSON blend document keyed by each tint's installed
 * key. The output bytes come from RoomFxPaletteBlendFile.Write, whose Read accepts only this
 * version.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

public static partial class RoomFxPaletteBlendExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        Dictionary<string, PaletteRgb5[]> blends = new();
        foreach (RoomEffectTint id in RoomFxPaletteBlendDocumentRules.Ids)
        {
            // Six bytes hold exactly three 16-bit colour words.
            byte[] data = RomDataReader.ReadFixedBank(
                bus, RoomFxLayer3TilemapSources.PaletteBlend(id), 6);
            PaletteRgb5[] inks = new PaletteRgb5[3];
            for (int index = 0; index < inks.Length; index++)
            {
                // Word i starts at byte i*2, so index 2 reads bytes 4 and 5, little-endian.
                RgbColor color = ColourWordCodec.FromWord(
                    BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(index * 2)));
                // Only the fade levels of the decoded colour are stored, one per channel.
                inks[index] = new PaletteRgb5
                {
                    Red = color.FadeLevels.Red,
                    Green = color.FadeLevels.Green,
                    Blue = color.FadeLevels.Blue
                };
            }
            // Add throws on a duplicate key, so two tints sharing a key would fail extraction.
            blends.Add(RoomFxPaletteBlendDocumentRules.Key(id), inks);
        }
        // Version 3 is the only version the blend reader accepts.
        return RoomFxPaletteBlendFile.Write(new RoomFxPaletteBlendDocument
        {
            Version = 3,
            Blends = blends
        });
    }
}
