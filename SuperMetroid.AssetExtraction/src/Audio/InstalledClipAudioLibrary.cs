/*
 * Builds the playable audio for one installation from an extracted clip manifest. The constructor
 * first runs the manifest through static checks on its rate, initial beat, loop points, tempo
 * lists, clip lengths and sound-effect shapes, each of which throws InvalidDataException. Only an
 * accepted manifest is turned into a ClipAudioLibrary that reads samples through the given source.
 * The validated manifest and the installation label are kept beside that library.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// The audio facts one local installation contains: its song and sound-effect clips with
/// every loop in frames, plus an opaque label for the installation that produced them.
/// <see cref="ContentIdentity"/> is a <see cref="string"/> here and never a file path.
/// </summary>
public sealed partial class InstalledClipAudioLibrary : IStateGraphNode
{
    internal InstalledClipAudioLibrary(
        AudioClipManifest manifest,
        string contentIdentity,
        IAudioClipSource source)
    {
        // Validation runs before any projection below, so a bad manifest throws before a
        // ClipAudioLibrary is built.
        AudioClipManifest accepted = Validated(manifest);
        BeatLength initialBeat = accepted.InitialBeat;
        IReadOnlyList<MusicClipEntry> music = accepted.Music;
        // Each installed sound effect yields one played entry, while SelectMany flattens every
        // effect's per-data-set variants into a single separate list; ToArray fixes both lists
        // once at construction.
        IReadOnlyList<SoundEffectClipEntry> soundEffects = accepted.SoundEffects
            .Select(entry => entry.PlayedEntry()).ToArray();
        IReadOnlyList<SoundEffectSetClipEntry> soundEffectSets = accepted.SoundEffects
            .SelectMany(entry => entry.PlayedSetEntries()).ToArray();
        IAudioClipSource clips = source;
        Clips = new ClipAudioLibrary(initialBeat, music, soundEffects, soundEffectSets, clips);
        // A null, empty or whitespace label throws ArgumentException here, a different exception
        // type from the manifest checks.
        ArgumentException.ThrowIfNullOrWhiteSpace(contentIdentity);
        Manifest = accepted;
        ContentIdentity = contentIdentity;
    }

    /// <summary>The installation's clip audio, ready to hand to the playback path.</summary>
    public ClipAudioLibrary Clips { get; }

    /// <summary>The validated manifest the clips were built from.</summary>
    public AudioClipManifest Manifest { get; }

    /// <summary>
    /// Opaque label for the content identity of whatever produced this.
    /// Used only to decide "same installation?"; never a path.
    /// </summary>
    public string ContentIdentity { get; }

    /// <summary>
    /// Returns the same manifest instance when every check passes; checks run rate, initial beat,
    /// songs, then sound effects, and the first failure stops the rest.
    /// </summary>
    private static AudioClipManifest Validated(AudioClipManifest manifest)
    {
        Ensure.NotNull(manifest);
        // Any rate other than exactly 32,040 is rejected.
        if (manifest.SampleRate != 32_040)
        {
            throw new InvalidDataException(
                $"Audio clip manifest has rate {manifest.SampleRate}.");
        }

        if (manifest.InitialBeat is null)
        {
            throw new InvalidDataException(
                "Audio clip manifest gives no beat length before any song has played.");
        }

        foreach (MusicClipEntry music in manifest.Music)
        {
            ValidateClip(music.Clip);
            // A null LoopStart skips this check; otherwise the loop must fall inside the clip, so
            // a 1,000-frame clip accepts 0 through 999 and rejects 1,000.
            if (music.LoopStart is long phase
                && (phase < 0 || phase >= music.Clip.Frames))
            {
                throw new InvalidDataException(
                    $"{music.AudioSet} track {music.Track} loops at {phase} "
                    + $"of {music.Clip.Frames} frames.");
            }

            // An empty tempo list fails here too, because the Count test short-circuits before the
            // first segment is indexed.
            if (music.TempoSegments.Count == 0 || music.TempoSegments[0].Frame != 0)
            {
                throw new InvalidDataException(
                    $"{music.AudioSet} track {music.Track} has no tempo at frame zero.");
            }
        }

        foreach (InstalledSoundEffectClip sound in manifest.SoundEffects)
        {
            ValidateShape(sound.Sound, sound.Shape);
            foreach (InstalledSoundEffectSetShape setted in sound.ByDataSet)
            {
                ValidateShape(sound.Sound, setted.Shape);
            }
        }

        return manifest;
    }

    private static void ValidateShape(SoundEffectId sound, InstalledSoundEffectShape shape)
    {
        switch (shape)
        {
            // A one-shot with a clip has that clip checked; the next case lets a one-shot with a
            // null clip through unchecked.
            case InstalledOneShotSoundEffect { Clip: { } clip }:
                ValidateClip(clip);
                return;
            case InstalledOneShotSoundEffect:
                return;
            // This case must precede the general looping case, which would otherwise accept an
            // empty layer list without a single check.
            case InstalledLoopingSoundEffect { Layers.Count: 0 }:
                throw new InvalidDataException($"Never-ending {sound} has no layers.");
            case InstalledLoopingSoundEffect looping:
                foreach (InstalledLoopingSoundEffectLayer layer in looping.Layers)
                {
                    ValidateClip(layer.Clip);
                    if (layer.LoopStart < 0 || layer.LoopStart >= layer.Clip.Frames)
                    {
                        throw new InvalidDataException(
                            $"{sound} has inconsistent loop bounds.");
                    }
                }
                return;
            // Reached by a null shape or any shape type not matched above.
            default:
                throw new InvalidDataException($"{sound} has no shape.");
        }
    }

    private static void ValidateClip(AudioClipFile clip)
    {
        // Zero frames is rejected as well as negative counts, which also keeps the loop-start
        // ranges checked above from being empty.
        if (clip.Frames <= 0)
        {
            throw new InvalidDataException(
                $"Audio clip '{clip.Path}' has {clip.Frames} frames.");
        }
    }
}
