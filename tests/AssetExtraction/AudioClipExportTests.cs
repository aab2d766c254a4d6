using System.Collections.Concurrent;
using System.Reflection;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Tests.AssetExtraction;

public sealed class AudioClipExportTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(directory, recursive: true);

    [Fact]
    public void AnEffectsPerDataSetShapesAreSoughtUnderTheBanksTheCartridgeUploads()
    {
        // The step of every effect's export that looks for its shape under each data set's bank (rendering an
        // effect to its end needs the sound-effect opcodes the repository lacks). With no channel programs no
        // bank differs, so no data set gets a shape of its own.
        ExtractedAudioAssetCatalog.Extract(new TestCartridge(0x60).Bus(), directory);
        var catalog = ExtractedAudioAssetCatalog.Load(directory);
        var dataSetShapes = typeof(AudioClipExporter).GetMethod("DataSetShapes", BindingFlags.NonPublic | BindingFlags.Static)!;
        var effect = new AudioSoundEffectMetadata(1, "effect", 0, "policy", []);

        var shapes = (IEnumerable<InstalledSoundEffectSetShape>)dataSetShapes.Invoke(null,
        [
            catalog, directory, new ConcurrentDictionary<string, Lazy<AudioClipFile>>(),
            new Dictionary<string, SoundEffectProgramScan>(), effect,
            new AudioClipExporter.SoundEffectKey(SoundEffectLibrary.Samus, 1), null,
            new InstalledOneShotSoundEffect(0, null!),
        ])!;

        Assert.Empty(shapes.ToArray());
    }

    [Fact]
    public void OnlyTheClearingPolicyClearsLowHealthModeAndOrdinaryPoliciesLeaveIt()
    {
        // Each policy runs from normal and from low-health mode; a mode both runs end in was set.
        Assert.Equal(LowHealthModeEffect.Clear,
            AudioClipExporter.Policy(SoundEffectLibrary.Three, 1, "CancelAndClearLowHealthMode").LowHealthMode);
        Assert.Equal(LowHealthModeEffect.Unchanged,
            AudioClipExporter.Policy(SoundEffectLibrary.Three, 1, "OneVoiceLowPriority").LowHealthMode);
    }
}
