namespace SuperMetroid.Core.Audio;

/// <summary>The exported music and sound effect clips, keyed by track and by effect,
/// with per-data-set variants of effect clips. It is the single gateway to the clips.</summary>
public sealed partial class ClipAudioLibrary : IStateGraphNode
{
    private readonly IAudioClipSource source;
    private readonly Dictionary<MusicTrackKey, MusicClipEntry> music;
    private readonly Dictionary<SoundEffectId, SoundEffectClipEntry> soundEffects;

    // The sound effect clips that differ by data set, per set.
    private readonly Dictionary<MusicDataSet, Dictionary<SoundEffectId, SoundEffectClipEntry>> setSoundEffects = new();

    // entries with duplicate keys are a malformed export
    internal ClipAudioLibrary(
        BeatLength initialBeat,
        IReadOnlyList<MusicClipEntry> music,
        IReadOnlyList<SoundEffectClipEntry> soundEffects,
        IReadOnlyList<SoundEffectSetClipEntry> setSoundEffects,
        IAudioClipSource source)
    {
        InitialBeat = Ensure.NotNull(initialBeat);
        Ensure.NotNull(music);
        Ensure.NotNull(soundEffects);
        this.source = Ensure.NotNull(source);

        this.music = new();

        foreach (var entry in music)
        {
            // Tracks are keyed by set and track together, so one track may appear once in each
            // set.
            if (this.music.TryAdd(new MusicTrackKey(entry.AudioSet, entry.Track), entry))
            {
                continue;
            }

            throw new System.IO.InvalidDataException(
                $"Clip manifest repeats {entry.AudioSet} track {entry.Track}.");
        }

        this.soundEffects = new();

        foreach (var entry in soundEffects)
        {
            if (this.soundEffects.TryAdd(entry.Sound, entry))
            {
                continue;
            }

            throw new System.IO.InvalidDataException($"Clip manifest repeats {entry.Sound}.");
        }

        foreach (var set in Ensure.NotNull(setSoundEffects))
        {
            // Every set-specific clip needs a plain clip for the same sound, so the set-aware
            // lookup always has a fallback for it.
            if (!this.soundEffects.ContainsKey(set.Entry.Sound))
            {
                throw new System.IO.InvalidDataException(
                    $"Clip manifest gives {set.Entry.Sound} a {set.DataSet} clip but no clip of its own.");
            }

            // A set's table exists only once it has a variant; sets without any fall through to
            // the plain clips.
            if (!this.setSoundEffects.TryGetValue(set.DataSet, out var clips))
            {
                this.setSoundEffects.Add(set.DataSet, clips = new());
            }

            // A sound may have one clip per set; the same sound in different sets is allowed.
            if (clips.TryAdd(set.Entry.Sound, set.Entry))
            {
                continue;
            }

            throw new System.IO.InvalidDataException(
                $"Clip manifest repeats {set.Entry.Sound} in {set.DataSet}.");
        }
    }

    /// <summary>The beat length the library was created with.</summary>
    public BeatLength InitialBeat { get; }

    public MusicClipEntry GetMusic(MusicDataSet clipSet, MusicTrack track)
    {
        if (music.TryGetValue(new MusicTrackKey(clipSet, track), out MusicClipEntry? entry))
        {
            return entry;
        }

        throw new System.Collections.Generic.KeyNotFoundException($"No song for {clipSet} {track}.");
    }

    public SoundEffectClipEntry GetSoundEffect(SoundEffectId sound)
    {
        if (soundEffects.TryGetValue(sound, out SoundEffectClipEntry? entry))
        {
            return entry;
        }

        throw new System.Collections.Generic.KeyNotFoundException($"No sound effect {sound}.");
    }

    /// <summary><paramref name="sound"/>'s clip for <paramref name="clipSet"/>'s copy of it,
    /// where that clip depends on the set; otherwise as for <c>GetSoundEffect(sound)</c>.</summary>
    public SoundEffectClipEntry GetSoundEffect(MusicDataSet clipSet, SoundEffectId sound)
    {
        // A set's own clip wins; an unknown set or a sound without a variant in it falls back to
        // the plain clip, which throws if that is absent too.
        if (setSoundEffects.TryGetValue(clipSet, out var clips) && clips.TryGetValue(sound, out var clip))
        {
            return clip;
        }

        return GetSoundEffect(sound);
    }

    /// <summary>The interleaved stereo samples of <paramref name="clip"/>, the length
    /// its manifest entry records.</summary>
    public short[] ReadClip(AudioClipFile clip)
    {
        Ensure.NotNull(clip);
        short[] samples = source.ReadSamples(clip);

        // There are two interleaved samples per frame, so 44,100 frames need 88,200 samples; 2L
        // makes the product a long, and an odd count always fails.
        if (samples.Length != clip.Frames * 2L)
        {
            throw new System.IO.InvalidDataException(
                $"Audio clip '{clip.Path}' holds {samples.Length / 2} frames, expected {clip.Frames}.");
        }

        return samples;
    }
}
