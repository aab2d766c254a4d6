/*
 * Measures how a music track plays and maps track numbers to songs. Analyze runs the track through
 * an SPC renderer frame by frame while LoopObserver listens to driver callbacks. TickStarting
 * stores the current tick's sample position, which the other two callbacks stamp onto what they
 * record. A repeated sequencer state marks a loop, and silence after the start marks an ending.
 * MusicTrackNumbers resolves a number against the shared songs first, then against a data set's
 * own songs, which are numbered from 5.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>The one measured property of a queued track: its exact loop period or finite length.</summary>
[StateGraph]
internal sealed partial record MusicTrackAnalysis(
    AudioBank Bank, int Track, MusicTrackPeriod Period, long StartSample, IReadOnlyList<TempoChange> TempoChanges)
    : IStateGraphNode
{
    /// <summary>Track-parser completions before one finite branch keeps its own terminal path.</summary>
    internal const int NonRepeatingPassLimit = 256;

    internal MusicTrackShape Shape => Period.Shape;

    /// <summary>The clip's first emitted sample after its settling sample.</summary>
    internal long ClipEndSample => Period switch
    {
        MusicTrackPeriod.Loop loop => loop.SecondArrival,
        MusicTrackPeriod.Ending ending => ending.EndSample,
        _ => throw new InvalidOperationException($"{Bank} track {Track} has no period."),
    };

    /// <summary>
    /// The common audio set is loaded before the track's own bank, and Analyze depends on this
    /// order.
    /// </summary>
    internal static void QueueBanks(SpcAudioClipRenderer renderer, AudioBank bank)
    {
        renderer.LoadBank(AudioAssetCatalogDefinitions.Common.AudioSet);
        renderer.LoadBank(bank);
    }

    internal static MusicTrackAnalysis Analyze(
        ExtractedAudioAssetCatalog catalog, AudioBank bank, int track)
    {
        SpcAudioClipRenderer renderer = new(catalog);
        LoopObserver observer = new(renderer);
        renderer.Observe(observer);
        QueueBanks(renderer, bank);
        // One frame is advanced before PlayTrack, so the banks are in place before the track
        // starts.
        renderer.AdvanceSequencerFrame();
        renderer.PlayTrack(MusicTrackNumbers.Decode(bank, track));
        // Stepping continues until both an outcome and a start sample exist, since a loop can be
        // found before the first audible tick or the other way round.
        while (observer.Outcome is null || observer.StartSample is null)
            renderer.AdvanceSequencerFrame();
        return new(bank, track, observer.Outcome, observer.StartSample.Value, observer.TempoChanges);
    }

    /// <summary>
    /// Converts a tick to an absolute sample: each frame before the current one counts 534 samples,
    /// plus the tick's offset. For example, frame 3 with offset 10 gives 2 × 534 + 10 = 1078.
    /// </summary>
    internal static long NativeSample(
        SpcAudioClipRenderer renderer, SoundClockStep<SoundEffectLibrary, byte> tick) =>
        (renderer.Frame - 1L) * 534L + tick.SampleOffset;

    /// <summary>Reports the first audible SPC tick and tempo writes after that same boundary.</summary>
    [StateGraph]
    private sealed partial class LoopObserver(SpcAudioClipRenderer renderer) : ISpcDriverObserver
    {
        internal MusicTrackPeriod? Outcome { get; private set; }
        internal long? StartSample { get; private set; }
        internal List<TempoChange> TempoChanges { get; } = [];
        /// <summary>
        /// Maps an encoded sequencer snapshot to the sample at which that snapshot was first seen.
        /// </summary>
        private readonly Dictionary<string, long> arrivals = [];
        /// <summary>
        /// Counts phrase starts per music top-level pointer, which bounds how long a track that
        /// never repeats is watched.
        /// </summary>
        private readonly Dictionary<int, int> passes = [];
        private readonly List<byte> state = [];
        private long tickSample;

        public void TickStarting(SoundClockStep<SoundEffectLibrary, byte> tick) =>
            tickSample = MusicTrackAnalysis.NativeSample(renderer, tick);

        public void PhraseStarting()
        {
            // Once an outcome is chosen, later phrases are ignored, so the first loop or give-up
            // decision stands.
            if (Outcome is not null)
                return;
            ManagedSpcPlayer player = renderer.Player;
            state.Clear();
            // Mutable data is left out of the snapshot, so two phrase starts match only when the
            // sequencer position state repeats.
            player.WriteSequencerState(state, includeMutableData: false);
            string key = Convert.ToBase64String(
                System.Runtime.InteropServices.CollectionsMarshal.AsSpan(state));
            // A snapshot seen before closes the loop. The period runs from its first arrival to
            // the current tick.
            if (arrivals.TryGetValue(key, out long firstArrival))
            {
                Outcome = new MusicTrackPeriod.Loop(firstArrival, tickSample);
                return;
            }
            arrivals[key] = tickSample;
            int top = player.ReadMusicTopLevelPointer();
            int pass = passes.GetValueOrDefault(top) + 1;
            passes[top] = pass;
            // After more than 256 phrase starts at one top-level pointer with no repeated
            // snapshot, the search stops with NoneFound. For example, the 257th start at the same
            // pointer ends it.
            if (pass > NonRepeatingPassLimit)
                Outcome = new MusicTrackPeriod.NoneFound();
        }

        public void KeysPublished(int keyOn, int keyOff)
        {
            ManagedSpcPlayer player = renderer.Player;
            // A nonzero port value counts as audible. Otherwise, a track that has already started
            // and has no outcome is taken to have ended at this tick.
            if (player.Music.musicPortToSnes != 0)
            {
                int tempo = player.ReadTempo();
                // Only the first audible tick sets the start sample.
                StartSample ??= tickSample;
                // A tempo is appended only when it differs from the last one recorded, so repeated
                // reads of the same tempo add a single entry.
                if (TempoChanges.Count == 0 || TempoChanges[^1].Tempo != tempo)
                    TempoChanges.Add(new(tickSample, tempo));
            }
            else if (StartSample is not null && Outcome is null)
                Outcome = new MusicTrackPeriod.Ending(tickSample);
        }
    }
}

/// <summary>The one authority from the original track index to its decoded track.</summary>
[StateGraph]
internal static partial class MusicTrackNumbers
{
    internal const byte Silence = 0;
    internal const int AreaThemeTrack = 5;
    /// <summary>
    /// Maps each shared song to its number. Building it throws if two numbers name the same song,
    /// and building SharedSongs from it depends on that.
    /// </summary>
    internal static readonly System.Collections.Frozen.FrozenDictionary<MusicTrack, int> SharedNumbers =
        MusicTracks.All.ToFrozenDictionary(entry => entry.Value, entry => entry.Key);
    private static readonly System.Collections.Frozen.FrozenDictionary<int, MusicTrack> SharedSongs =
        SharedNumbers.ToFrozenDictionary(entry => entry.Value, entry => entry.Key);
    /// <summary>
    /// Each data set's own songs, in order. The song at index i plays as track AreaThemeTrack + i.
    /// </summary>
    private static readonly System.Collections.Frozen.FrozenDictionary<MusicDataSet, ImmutableArray<MusicTrack>> OwnSongs =
        new Dictionary<MusicDataSet, ImmutableArray<MusicTrack>>
        {
            [MusicDataSet.AreaAndBossThemes] = [AreaTracks.Crateria, AreaTracks.Brinstar, AreaTracks.Norfair,
                AreaTracks.Wrecked, AreaTracks.Maridia, AreaTracks.Tourian, AreaTracks.Ceres,
                AreaTracks.UncommonBossTheme, AreaTracks.MotherBrain, AreaTracks.FinalBossTheme],
            [MusicDataSet.StatuesAndIntroMission] = [AreaTracks.Crateria, AreaTracks.Brinstar, AreaTracks.Norfair,
                AreaTracks.Wrecked, AreaTracks.Maridia, AreaTracks.Tourian, AreaTracks.Ceres, AreaTracks.Statues,
                AreaTracks.CommandersQuarters, MusicTrack.IntroMission],
            [MusicDataSet.UnknownData] = [AreaTracks.Crateria, AreaTracks.Brinstar, AreaTracks.Norfair,
                AreaTracks.Wrecked, AreaTracks.Maridia, AreaTracks.Tourian, AreaTracks.Ceres],
            [MusicDataSet.Title] = [MusicTrack.Title, AreaTracks.Crateria],
        }.ToFrozenDictionary();

    internal static MusicTrack Decode(MusicDataSet? dataSet, int number)
    {
        if (SharedSongs.TryGetValue(number, out MusicTrack song))
            return song;
        // The indexer throws KeyNotFoundException for a set missing from OwnSongs. For the Title
        // set, number 6 gives index 1, which is Crateria, as long as 6 is not a shared number.
        if (dataSet is { } set && OwnSongs[set] is var songs && number - AreaThemeTrack is var index &&
            index >= 0 && index < songs.Length)
            return songs[index];
        throw new InvalidDataException($"Music track {number} names no song of " +
            $"{(dataSet is { } named ? $"the {named} data set" : "the shared songs")}.");
    }

    /// <summary>The track number that plays <paramref name="song"/> in <paramref name="dataSet"/>: its shared number, else its place among the set's own songs.</summary>
    internal static int Number(MusicDataSet? dataSet, MusicTrack song)
    {
        if (SharedNumbers.TryGetValue(song, out int shared))
            return shared;
        // Uses TryGetValue, so an unlisted set falls through to InvalidDataException. A song
        // listed in a set returns 5 plus its first index.
        if (dataSet is { } set && OwnSongs.TryGetValue(set, out ImmutableArray<MusicTrack> songs) && songs.IndexOf(song) is var index and >= 0)
            return AreaThemeTrack + index;
        throw new InvalidDataException($"Song {song} is not played by " +
            $"{(dataSet is { } named ? $"the {named} data set" : "the shared songs")}.");
    }

    /// <summary>
    /// The data set comes from the bank's catalog definition.
    /// </summary>
    internal static MusicTrack Decode(AudioBank bank, int number) =>
        Decode(AudioAssetCatalogDefinitions.Get(bank).DataSet, number);
}
