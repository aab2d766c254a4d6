/*
 * Adds the map screens and the intro and ending artwork to the installer's component list.
 */
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Installation;

public static partial class GameAssetInstaller
{
    /// <summary>The map screens, the intro cinematic and the ending's backdrops and artwork.</summary>
    static partial void AddFrontendComponents(List<Component> components)
    {
        // Built directly rather than through Extracted because the map extraction also needs the
        // cartridge's SHA-256 from the extraction.
        components.Add(new("maps", InstallerComponentKind.Extraction,
            (extraction, directory) => MapPresentationExtractor.Extract(extraction.Bus, directory, extraction.CartridgeSha256)));
        components.Add(Extracted("intro-cinematic", IntroCinematicArtworkFiles.Extract));
        components.Add(Extracted("ending-backdrops", EndingBackdropFiles.Extract));
        components.Add(Extracted("ending-objects", EndingObjectArtworkFiles.Extract));
        components.Add(Extracted("ending-mode7", EndingMode7ArtworkFiles.Extract));
    }
}
