/*
 * Writes the narration pages as JSON keyed by each page id's installed key. Reading them back into
 * an IntroNarrationPresentation first checks the version, that every page id has its lines, and
 * that every line can be typed.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>Writes and reads the opening narration's pages, each page's lines under its installed key.</summary>
public static partial class IntroNarrationFile
{
    /// <summary>The document's revision; any other is refused.</summary>
    public const int Version = 1;

    internal static byte[] Write(IReadOnlyDictionary<IntroNarrationPageId, IntroNarrationLine[]> pages)
    {
        Ensure.NotNull(pages);
        // Keys are compared ordinally, and two ids that map to the same key would make
        // ToDictionary throw.
        IntroNarrationDocument document = new()
        {
            Version = Version,
            Pages = pages.ToDictionary(
                page => IntroNarrationPageIdKeys.Installed.Of(page.Key),
                page => new IntroNarrationPage { Lines = page.Value },
                StringComparer.Ordinal),
        };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<IntroNarrationDocument>(ArtworkJson.Options));
    }

    /// <summary>Reads every page; a missing page, or a line whose characters the font lacks, is refused.</summary>
    public static IntroNarrationPresentation Read(Stream json)
    {
        IntroNarrationDocument document = JsonAssetDocument.Read<IntroNarrationDocument>(Ensure.NotNull(json), ArtworkJson.Options, "intro narration");
        if (document.Version != Version)
        {
            throw new InvalidDataException($"Intro narration version must be {Version}.");
        }

        Dictionary<IntroNarrationPageId, IntroNarrationPresentation.NarrationPage> pages = new();
        // The enum drives the check, so every id needs a page, and pages with other keys are
        // ignored.
        foreach (IntroNarrationPageId id in Enum.GetValues<IntroNarrationPageId>())
        {
            string key = IntroNarrationPageIdKeys.Installed.Of(id);
            // A page entry may be null in the JSON, so its lines are checked too. An empty line
            // list passes.
            if (document.Pages is null || !document.Pages.TryGetValue(key, out IntroNarrationPage? page) || page?.Lines is null)
            {
                throw new InvalidDataException($"Intro narration page {key} is missing.");
            }

            foreach (IntroNarrationLine? line in page.Lines)
            {
                // A line fails when it is null, has no text, has a negative row, or holds any
                // character outside the glyph set. An empty text passes, since All is true when
                // there are no characters.
                if (line?.Text is not { } text || line.Row < 0 || !text.All(IntroNarrationGlyphs.IsSupportedGlyph))
                {
                    throw new InvalidDataException($"Intro narration page {key} has a line the narration cannot type.");
                }
            }

            pages.Add(id, new IntroNarrationPresentation.NarrationPage(page.Lines));
        }

        return new IntroNarrationPresentation(pages);
    }
}
