using SuperMetroid.AssetExtraction.Samus;

namespace SuperMetroid.AssetExtraction.Installation;

public static partial class GameAssetInstaller
{
    /// <summary>Samus's body, projectiles, overreads and X-ray reveals, with the palettes and standard
    /// objects her sheets are painted from.</summary>
    static partial void AddSamusComponents(List<Component> components)
    {
        components.Add(Extracted("samus-body", static (bus, directory) =>
        {
            // The death tiles and palette and the arm-cannon cover are read back from the body's
            // import data, so the body is decoded after them.
            string importData = ImportDataDirectory.Of(directory);
            SamusDeathTileArtworkFiles.Extract(bus, importData);
            SamusDeathPaletteArtworkFiles.Extract(bus, importData);
            SamusArmCannonArtworkFiles.Extract(bus, importData);
            SamusBodyArtworkFiles.Extract(bus, directory);
        }));
        components.Add(Extracted("projectiles", ProjectilePresentationFiles.Extract));
        components.Add(Extracted("samus-overreads", SamusOverreadFiles.Extract));
        components.Add(Extracted("xray-reveals", XrayRevealVisualFiles.Extract));
        components.Add(Extracted("gameplay-palettes", GameplayBasePaletteFiles.Extract));
        components.Add(Extracted("standard-objects", StandardObjectArtworkFiles.Extract));
    }
}
