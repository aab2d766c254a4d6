/*
 * Reads installation clips from disk for playback and checks their sizes against the manifest.
 * Every clip path goes through one resolver, which accepts only a relative path that lands inside
 * the root and names an existing file. ReadSamples then parses the whole file and rejects a sample
 * rate that differs from the one given at construction. The looping sound-effect record converts
 * its installed layers into the played looping shape and lists their clip files.
 */
using System.IO;

using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Production extraction source for installation clips: root-contained relative file
/// resolution plus the exact RIFF byte contract. It never regenerates a registered clip.
/// </summary>
internal sealed partial class InstalledClipFiles(string root, int sampleRate) : IAudioClipSource, IStateGraphNode
{
    private const int WaveHeaderBytes = 44;
    private const int BytesPerFrame = 4;

    public short[] ReadSamples(AudioClipFile clip)
    {
        Ensure.NotNull(clip);
        string path = ResolveContainedPath(root, clip.Path);
        var (rate, samples) = PcmWaveFile.ReadStereoPcm16(File.ReadAllBytes(path), path);
        if (rate != sampleRate)
        {
            throw new InvalidDataException(
                $"Audio clip '{path}' is {rate} Hz, expected {sampleRate}.");
        }

        return samples;
    }

    internal static void ValidateFileSize(string root, AudioClipFile clip)
    {
        string path = ResolveContainedPath(root, clip.Path);
        // A 44-byte header plus four bytes per frame: a 1,000-frame clip must be exactly 4,044
        // bytes.
        long expected = WaveHeaderBytes + clip.Frames * BytesPerFrame;
        long actual = new FileInfo(path).Length;
        if (actual != expected)
        {
            throw new InvalidDataException(
                $"Audio clip '{path}' is {actual} bytes, expected {expected}.");
        }
    }

    private static string ResolveContainedPath(string root, string relativePath)
    {
        if (string.IsNullOrWhiteSpace(relativePath) || Path.IsPathRooted(relativePath))
        {
            throw new InvalidDataException(
                $"Audio clip path '{relativePath}' must be relative.");
        }

        // GetFullPath collapses any .. segments, so with root /data the path ../x.wav becomes
        // /x.wav and fails the prefix test below.
        string full = Path.GetFullPath(Path.Combine(root, relativePath));
        // The trailing separator keeps a sibling such as /data2 from passing as inside /data; the
        // comparison ignores case.
        string boundary = root.EndsWith(Path.DirectorySeparatorChar)
            ? root
            : root + Path.DirectorySeparatorChar;
        if (!full.StartsWith(boundary, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException(
                $"Audio clip path '{relativePath}' escapes '{root}'.");
        }

        if (!File.Exists(full))
        {
            throw new FileNotFoundException($"Audio clip '{full}' is missing.", full);
        }

        return full;
    }
}

/// <summary>
/// An installed never-ending sound effect: its looping layers, each a clip with the
/// frame its loop starts at.
/// </summary>
public sealed partial record InstalledLoopingSoundEffect(
    IReadOnlyList<InstalledLoopingSoundEffectLayer> Layers) : InstalledSoundEffectShape, IStateGraphNode
{
    /// <summary>
    /// Each layer keeps its clip and loop start unchanged; ToArray builds a fresh array on every
    /// call.
    /// </summary>
    public override SoundEffectClipShape PlayedShape() => new LoopingSoundEffectClip(
        Layers.Select(layer => new LoopingSoundEffectLayer(layer.Clip, layer.LoopStart)).ToArray());

    public override IEnumerable<AudioClipFile> Clips()
        => Layers.Select(layer => layer.Clip);
}
