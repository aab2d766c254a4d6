/*
 * Registers the four sheet-composition components and then the picture store. All five share one
 * InstalledSheetFamilies collection captured by their lambdas.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Installation;

public static partial class GameAssetInstaller
{
    /// <summary>The sheet families composed from the extracted content, and the picture store they share.</summary>
    static partial void AddSheetComponents(List<Component> components)
    {
        // The families this installation composes, gathered for the picture store.
        var families = new InstalledSheetFamilies();
        // Each composition adds its returned family to families as it runs.
        components.Add(new("sprite-sheets", InstallerComponentKind.Composition, (extraction, directory) =>
            families.Add(SpriteSheetFiles.Extract(extraction.Bus, extraction.Content, directory))));
        components.Add(new("room-block-sheets", InstallerComponentKind.Composition, (extraction, directory) =>
            families.Add(RoomBlockSheetFiles.Extract(extraction.Content, directory))));
        components.Add(new("boss-body-sheets", InstallerComponentKind.Composition, (extraction, directory) =>
            families.Add(BossBodySheetFiles.Extract(extraction.Content, directory))));
        components.Add(new("enemy-sheets", InstallerComponentKind.Composition, (extraction, directory) =>
            families.Add(EnemySheetFiles.Extract(extraction.Content, directory))));
        // Writes whatever families holds when this runs, so it covers only the families composed
        // before it; the directory argument is discarded.
        components.Add(new(PictureStoreFiles.DirectoryName, InstallerComponentKind.PictureStore, (extraction, _) =>
            PictureStoreWriter.Write(extraction.Content, families.Every())));
    }
}
