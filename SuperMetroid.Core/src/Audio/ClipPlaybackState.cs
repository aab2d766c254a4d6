/*
 * Tracks music and clip playback: last rendered sample, active clip set, playing song and its
 * start sample, pending song change, beat, per-library clip state and releasing clips. Stopping
 * music clears both the song and any pending change.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio;

[StateGraph]
public sealed partial class ClipPlaybackState : IStateGraphNode
{
    /// <summary>
    /// Built once per instance with one entry per library from SoundEffectLibraries.InQueueOrder;
    /// ToDictionary throws if that sequence repeats a library.
    /// </summary>
    internal readonly Dictionary<SoundEffectLibrary, ClipLibraryState> Libraries = SoundEffectLibraries.InQueueOrder
        .ToDictionary(library => library, _ => new ClipLibraryState());
    internal readonly List<ReleasingClip> Releasing = new();

    public ClipPlaybackState(BeatLength initialBeat)
    {
        this.Beat = new(initialBeat);
    }

    internal long Sample { get; private set; }
    internal MusicDataSet ClipSet { get; private set; }
    internal MusicClipEntry? Song { get; private set; }
    internal MusicTrack? PlayingTrack => this.Song?.Track;
    internal long SongStart { get; private set; }
    internal SongChangeAtBeat<SongChange> SongChange { get; } = new();
    internal MusicBeat Beat { get; }

    internal void RenderedTo(long sample) => this.Sample = sample;

    internal void SwitchClipSet(MusicDataSet clipSet)
    {
        // Runs before the assignment so the old set's song never outlives the switch.
        this.StopMusic();
        this.ClipSet = clipSet;
    }

    internal void StopMusic()
    {
        this.StopSong();
        this.SongChange.Forget();
    }

    internal void EndSong(BeatLength lastBeat)
    {
        this.Beat.Hold(lastBeat);
        this.StopSong();
    }

    internal void PlaySong(MusicClipEntry song, long now)
    {
        this.Song = Ensure.NotNull(song, nameof(song));
        this.SongStart = now;
    }

    internal void StopSong() => this.Song = null;
}
