using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using Source = SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// Reads the ending's text blocks from bank 0x8C into the ending text's artwork document. The
/// blocks lie back to back, each ending where the next begins.
/// </summary>
public static partial class EndingTextExtractor
{
    /// <summary>The words of one tilemap row.</summary>
    private const int RowWords = 32;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        IImportCartridgeSource cartridge = bus;
        EndingTextDocument document = new()
        {
            Version = EndingTextPresentation.Version,
            ResultPanel = Words(cartridge, Source.EndingResultPanel, Source.EndingCopyrightPanel),
            CopyrightPanel = Words(cartridge, Source.EndingCopyrightPanel, Source.EndingJapaneseSubtitle),
            JapaneseSubtitle = Words(cartridge, Source.EndingJapaneseSubtitle, Source.EndingItemPercentage),
            // The item percentage's block is read in whole rows; the words after its last whole
            // row are not text.
            ItemPercentage = Words(cartridge, Source.EndingItemPercentage,
                Source.EndingItemPercentage + (Source.EndingFinalMessage - Source.EndingItemPercentage) / (2 * RowWords) * 2 * RowWords),
            FinalMessage = Words(cartridge, Source.EndingFinalMessage, Source.EndingMarkerData),
        };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EndingTextDocument>(ArtworkJson.Options));
    }

    /// <summary>The little-endian words from <paramref name="first"/> up to <paramref name="end"/> in the ending's bank.</summary>
    private static ushort[] Words(IImportCartridgeSource cartridge, int first, int end)
    {
        ushort[] words = new ushort[(end - first) / 2];
        for (int index = 0; index < words.Length; index++)
        {
            words[index] = cartridge.ReadWordFixedBank((Source.EndingBank << 16) | (first + 2 * index));
        }
        return words;
    }
}
