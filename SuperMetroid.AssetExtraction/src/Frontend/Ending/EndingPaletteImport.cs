/*
 * Reads the ending sequence's seven palettes from cartridge memory and turns them into palette
 * resources. Read asks ReadOne for each id in a fixed order. ReadOne looks up the id's definition
 * for its colour count and kind, gets the raw little-endian colour words from ReadNativePalette,
 * decodes each word to RgbColor and wraps the colours according to the kind. Most palettes come
 * from one contiguous read at the address EndingPaletteSources gives, while ReadNativeCrossfade
 * gathers the logo crossfade word by word from many 16-colour blocks.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

internal static partial class EndingPaletteImport
{
    internal static EndingPaletteSet Read(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        return new(
            ReadOne(bus, EndingPaletteId.Escape),
            ReadOne(bus, EndingPaletteId.PostCredits),
            ReadOne(bus, EndingPaletteId.Credits),
            ReadOne(bus, EndingPaletteId.Explosion),
            ReadOne(bus, EndingPaletteId.FinalGunship),
            ReadOne(bus, EndingPaletteId.LogoInitial),
            ReadOne(bus, EndingPaletteId.LogoCrossfade));
    }

    private static EndingPalette ReadOne(ISnesAddressSpace bus, EndingPaletteId id)
    {
        EndingPaletteDefinition definition = Ensure.Listed(EndingPaletteDefinitions.Palettes, id);
        int count = definition.ColorCount;
        byte[] bytes = ReadNativePalette(bus, id, count);
        RgbColor[] colors = new RgbColor[count];
        for (int index = 0; index < count; index++)
        {
            // Colour index reads two bytes at offset index * 2, so colour 3 uses bytes 6 and 7. A
            // word the codec rejects aborts the whole import with InvalidDataException instead of
            // being masked.
            int word = System.Buffers.Binary.BinaryPrimitives.ReadUInt16LittleEndian(bytes.AsSpan(index * sizeof(ushort)));
            if (!ColourWordCodec.IsColorWord((ushort)word))
            {
                throw new System.IO.InvalidDataException(
                    $"Ending {id} palette color {index} has an unrepresentable high bit.");
            }

            colors[index] = ColourWordCodec.FromWord((ushort)word);
        }

        return definition.Kind switch
        {
            EndingPaletteKind.WholeScreen => EndingPaletteResources.FromScreen(colors),
            EndingPaletteKind.Run => EndingPaletteResources.FromRun(colors),
            EndingPaletteKind.LogoCrossfade => EndingPaletteResources.FromCrossfade(
                EndingLogoCrossfadeImage.Decode(colors)),
            _ => throw new System.ArgumentOutOfRangeException(nameof(id), id,
                $"Undefined {nameof(EndingPaletteKind)} {definition.Kind}."),
        };
    }

    /// <summary>
    /// Logo crossfade ids must take the crossfade path, because EndingPaletteSources.Source throws
    /// for that id.
    /// </summary>
    internal static byte[] ReadNativePalette(ISnesAddressSpace bus, EndingPaletteId id, int count)
        => Ensure.Listed(EndingPaletteDefinitions.Palettes, id).Kind == EndingPaletteKind.LogoCrossfade
            ? ReadNativeCrossfade(bus, count)
            : bus.ReadFixedBank(EndingPaletteSources.Source(id), count * sizeof(ushort));

    private static byte[] ReadNativeCrossfade(ISnesAddressSpace bus, int count)
    {
        byte[] bytes = new byte[count * sizeof(ushort)];
        for (int step = 0; step < 16; step++)
        {
            foreach (EndingLogoLayer layer in EndingPaletteSources.CrossfadeLayers)
            {
                for (int color = 0; color < 16; color++)
                {
                    // Each source address marks the last word of a 16-colour block, so colour c
                    // sits (15 - c) words before it. Colour 0 is 30 bytes back and colour 15 is
                    // the address itself.
                    SnesAddress source = EndingPaletteSources.LogoCrossfadeSource(step, layer)
                        .AddWithinBank(-(15 - color) * sizeof(ushort));
                    int target = EndingLogoCrossfadeImage.Position(step, layer, color);
                    // Only the offset of the computed address is kept, and the bank always comes
                    // from LogoPaletteBank. Position decides where each word lands in the flat
                    // output buffer.
                    System.Buffers.Binary.BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(target * sizeof(ushort)),
                        bus.ReadWordFixedBank(CartridgeTables.CartridgeBankWindow.At(
                            CartridgeTables.EndingSourceDefinitions.LogoPaletteBank, source.Offset)));
                }
            }
        }

        return bytes;
    }
}
