using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;

namespace SuperMetroid.AssetExtraction.Installation;

public static partial class GameAssetInstaller
{
    /// <summary>The audio banks, rendered to the clips and manifest the game plays.</summary>
    static partial void AddAudioComponents(List<Component> components)
    {
        components.Add(Extracted("audio", static (bus, directory) =>
        {
            // The banks are read into the audio's import data, and the clips rendered from them.
            string importData = ImportDataDirectory.Of(directory);
            ExtractedAudioAssetCatalog.Extract(bus, importData);
            AudioClipExporter.Export(importData, directory);
        }));
    }
}
