/*
 * Writes and reads the intro backdrop colours as a versioned JSON file. Extract takes the backdrop
 * colour from the opening and Ceres flight palettes, formats each as text, and serializes the
 * document to UTF-8 bytes. Read deserializes the document, checks its version, and parses each
 * colour back through Backdrop into an IntroBackdrops.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using System;
using System.IO;
using System.Text.Json;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Areas.Ceres;

public static partial class IntroBackdropFiles
{
    public const string FileName = "intro-backdrops.json";
    /// <summary>
    /// Stamped into every written document; Read rejects any other value, so changing it makes
    /// older files unreadable.
    /// </summary>
    public const int Version = 2;
    internal static byte[] Extract(
        IntroCinematicPalette opening,
        CeresFlightPalette flight)
    {
        Ensure.NotNull(opening, nameof(opening));
        Ensure.NotNull(flight, nameof(flight));
        return JsonSerializer.SerializeToUtf8Bytes(
            new IntroBackdropDocument
            {
                Version = Version,
                Opening = InstalledColourText.Format(opening.Backdrop),
                CeresFlight = InstalledColourText.Format(flight.Backdrop)
            },
            AssetExtractionJson.Info<IntroBackdropDocument>(ArtworkJson.Options));
    }

    public static IntroBackdrops Read(Stream json)
    {
        var document = JsonAssetDocument.Read<IntroBackdropDocument>(
            json,
            ArtworkJson.Options,
            "opening backdrops");
        // Checked before either colour is parsed, so a mismatched file fails on version alone.
        if (document.Version != Version) throw new InvalidDataException($"Opening backdrops require version {Version}.");
        return new IntroBackdrops(
            Backdrop(document.Opening, "opening backdrop"),
            Backdrop(document.CeresFlight, "Ceres flight backdrop"));
    }

    /// <summary>
    /// The name is only used in the error text, naming which field failed to parse.
    /// </summary>
    internal static RgbColor Backdrop(string colour, string name)
        => InstalledColourText.ParseOnFadeScale(colour, $"Opening backdrops' {name}");
}
