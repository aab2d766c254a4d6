using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;
namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>The game's music tracks and sound effects, rendered to content-addressed WAV clips listed in a manifest.</summary>
/// <remarks>
///     Keying clips by digest rather than by track writes each distinct waveform once, so a clip shared
///     by several tracks or effects costs its bytes once.
/// </remarks>
static partial class AudioClipExporter {
    /// <summary>The root-relative directory holding all rendered clips.</summary>
    internal const string ClipDirectory = "clips";

    /// <summary>The root-relative directory holding the rendered music clips.</summary>
    internal const string MusicDirectory = ClipDirectory + "/music";

    /// <summary>The root-relative directory holding the rendered sound effects.</summary>
    internal const string SoundEffectDirectory = ClipDirectory + "/sfx";

    // === Export ===

    internal static void Export(string importDataDirectory, string audioDirectory) {
        var catalog = ExtractedAudioAssetCatalog.Load(importDataDirectory);
        Export(catalog, audioDirectory, AllTracks(catalog), AllSoundEffects(catalog));
    }

    /// <summary>
    ///     Every track of every music bank whose pointer is set, each keyed with the one music data set
    ///     mapping to that bank. Position zero is skipped.
    /// </summary>
    internal static IReadOnlyList<MusicKey> AllTracks(ExtractedAudioAssetCatalog catalog) {
        var tracks = new List<MusicKey>();
        foreach (var bank in AudioAssetCatalogDefinitions.Music) {
            var pointers = catalog.GetMusicBank(bank.AudioSet).TrackPointers;
            // Single throws unless exactly one data set maps to this bank.
            var dataSet = Enum.GetValues<MusicDataSet>()
                .Single(set => AudioAssetCatalogDefinitions.Get(set) == bank);
            // Starting at 1 skips position zero. Zero pointers mark unset entries.
            for (var track = 1; track < pointers.Count; track++)
                if (pointers[track] != 0) tracks.Add(new MusicKey(bank.AudioSet, dataSet, track));
        }
        return tracks;
    }

    /// <summary>
    ///     Every effect entry of every sound library whose command has a name, each keyed with the
    ///     library it decodes to.
    /// </summary>
    internal static IReadOnlyList<SoundEffectKey> AllSoundEffects(ExtractedAudioAssetCatalog catalog) {
        var effects = new List<SoundEffectKey>();
        // Effects whose command has no name are left out of the export.
        effects.AddRange(
            from library in catalog.SoundLibraries
            let sounds = SoundLibraryNumbers.Decode(library.Library)
            from effect in library.Effects
            where SoundEffectCommands.Names(sounds, effect.Command)
            select new SoundEffectKey(sounds, effect.Command));
        return effects;
    }

    internal static void Export(
        ExtractedAudioAssetCatalog catalog,
        string audioDirectory,
        IReadOnlyList<MusicKey> tracks,
        IReadOnlyList<SoundEffectKey> effects) {
        Ensure.NotNull(catalog);
        var root = Path.GetFullPath(audioDirectory);
        // Music and effects share one digest table. Their directories differ, so their keys never
        // collide.
        var files = new ConcurrentDictionary<string, Lazy<AudioClipFile>>();
        // The programs are scanned once up front and then only read by the parallel loops below. A
        // duplicate program id throws here.
        var scans = catalog.SoundPrograms
            .ToDictionary(static program => program.Id, SoundEffectProgramScan.Scan);

        // Each parallel iteration writes only its own slot, so the manifest keeps the input order.
        var music = new MusicClipEntry[tracks.Count];
        Parallel.For(0, tracks.Count,
            index => music[index] = ExportTrack(catalog, root, files, tracks[index]));

        var soundEffects = new InstalledSoundEffectClip[effects.Count];
        Parallel.For(0, effects.Count,
            index => soundEffects[index] = ExportSoundEffect(catalog, root, files, scans, effects[index]));

        var manifest = new AudioClipManifest(
            12,
            32040,
            DriverTempoBeats.LengthAt(16),
            music,
            soundEffects);
        // The manifest is written only after both parallel loops have finished, so every clip it
        // lists already exists.
        File.WriteAllText(Path.Combine(root, "audio-clips.json"),
            JsonSerializer.Serialize(manifest, AssetExtractionJson.Info<AudioClipManifest>(InstalledAudioClips.ManifestOptions)));
    }

    private static MusicClipEntry ExportTrack(
        ExtractedAudioAssetCatalog catalog, string root,
        ConcurrentDictionary<string, Lazy<AudioClipFile>> files, MusicKey key) {
        var analysis = MusicTrackAnalysis.Analyze(catalog, key.Bank, key.Track);
        var pcm = MusicTrackRendering.RenderClip(catalog, analysis);
        // This uses the same stereo halving as Write. Loop and tempo positions below are measured
        // in these frames.
        var frames = (long)pcm.Length / 2;

        // Tempo changes move onto the clip's own timeline; those at or past its end are dropped.
        var tempoChanges = new List<SongTempo>();
        foreach (var (cycle, tempo) in analysis.TempoChanges) {
            // A tempo change at cycle 50,000 in a clip starting at 2,000 lands at frame 48,000.
            var position = cycle - analysis.StartSample;
            if (position < frames) tempoChanges.Add(new SongTempo(position, DriverTempoBeats.LengthAt(tempo)));
        }

        var dataSet = key.DataSet;
        var track = MusicTrackNumbers.Decode(dataSet, key.Track);
        var clip = Write(root, MusicDirectory, files, pcm);
        // The loop point moves onto the clip's timeline in the same way. Tracks without a loop
        // period get null.
        return new MusicClipEntry(
            dataSet,
            track,
            clip,
            analysis.Period is MusicTrackPeriod.Loop loop ? loop.FirstArrival - analysis.StartSample : null,
            tempoChanges);
    }

    /// <summary>
    ///     The bank an effect is rendered under: that of the music data set loaded by the room state it
    ///     plays in, or null when no room state is recorded for it.
    /// </summary>
    internal static AudioBank? RenderContext(SoundEffectId sound) {
        // Effects with no recorded room state render under the shared bank. A room state that
        // loads no data set of its own throws.
        if (!SoundEffectRoomStateDefinitions.PlayedIn.TryGetValue(sound, out var state)) return null;
        var dataSet = state.Music.DataSet
            ?? throw new InvalidDataException($"{sound} plays in {state.Name}, which loads no music data set of its own.");
        return AudioAssetCatalogDefinitions.BankOf(dataSet);
    }

    /// <summary>
    ///     The instruments among <paramref name="effect" />'s channel programs that cannot be played
    ///     under <paramref name="context" />'s banks (or the shared banks when absent).
    /// </summary>
    internal static string[] UnplayableInstruments(
        ExtractedAudioAssetCatalog catalog,
        IReadOnlyDictionary<string, SoundEffectProgramScan> scans,
        AudioSoundEffectMetadata effect,
        AudioBank? context) {
        Ensure.NotNull(catalog);
        Ensure.NotNull(effect);
        // With no context, the shared bank is the one checked.
        var bank = context ?? AudioAssetCatalogDefinitions.Common.AudioSet;
        return effect.ChannelPrograms
            .SelectMany(program => scans[program].UnplayableInstruments(
                catalog.GetInstrumentBank(bank), catalog.GetSampleBank(bank)))
            .Distinct().ToArray();
    }

    private static InstalledSoundEffectClip ExportSoundEffect(
        ExtractedAudioAssetCatalog catalog, string root,
        ConcurrentDictionary<string, Lazy<AudioClipFile>> files,
        IReadOnlyDictionary<string, SoundEffectProgramScan> scans, SoundEffectKey key) {
        // Single throws if the library is missing or the command appears twice.
        var effect = catalog.SoundLibraries
            .Single(library => library.Library == SoundLibraryNumbers.Number(key.Library))
            .Effects.Single(candidate => candidate.Command == key.Command);
        var sound = SoundEffectCommands.Decode(key.Library, key.Command);
        var context = RenderContext(sound);
        var unplayable = UnplayableInstruments(catalog, scans, effect, context);
        // Rendering stops here rather than produce an effect whose instruments are missing under
        // its bank.
        if (unplayable.Length > 0)
            throw new InvalidDataException(
                $"{sound} plays what {context?.ToString() ?? "the shared sounds"} cannot play: {string.Join("; ", unplayable)}.");
        var policy = Policy(key.Library, key.Command, effect.Policy);
        var shape = RenderShape(catalog, root, files, scans, effect, key, context);
        // ToArray forces the lazy sequence, so any per-bank renders happen now, inside this
        // parallel iteration.
        return new InstalledSoundEffectClip(sound, policy, shape)
        {
            ByDataSet = DataSetShapes(catalog, root, files, scans, effect, key, context, shape).ToArray(),
        };
    }

    private static InstalledSoundEffectShape RenderShape(
        ExtractedAudioAssetCatalog catalog, string root,
        ConcurrentDictionary<string, Lazy<AudioClipFile>> files,
        IReadOnlyDictionary<string, SoundEffectProgramScan> scans,
        AudioSoundEffectMetadata effect, SoundEffectKey key, AudioBank? context) {
        // A channel that repeats its phrase forever makes the effect a loop, rendered layer by layer.
        if (effect.ChannelPrograms.Any(program => scans[program].RepeatsForever)) {
            var layers = SoundEffectRendering
                .RenderLoopingLayers(catalog, context, key.Library, key.Command, effect.ChannelPrograms.Count)
                .Select(layer => new InstalledLoopingSoundEffectLayer(
                    Write(root, SoundEffectDirectory, files, layer.Clip), layer.LoopStart))
                .ToArray();
            return new InstalledLoopingSoundEffect(layers);
        }
        var rendered = SoundEffectRendering.RenderOneShot(catalog, context, key.Library, key.Command);
        // An empty render writes no file and records null, but its active frame count is still
        // kept.
        return new InstalledOneShotSoundEffect(rendered.ActiveFrames, rendered.Clip.Length == 0
            ? null
            : Write(root, SoundEffectDirectory, files, rendered.Clip));
    }

    /// <summary>
    ///     The music data sets under whose bank an effect renders differently from its own shape. Each
    ///     bank is rendered at most once, and only where its instruments differ from the home bank's
    ///     and every instrument used plays there.
    /// </summary>
    private static IEnumerable<InstalledSoundEffectSetShape> DataSetShapes(
        ExtractedAudioAssetCatalog catalog, string root,
        ConcurrentDictionary<string, Lazy<AudioClipFile>> files,
        IReadOnlyDictionary<string, SoundEffectProgramScan> scans,
        AudioSoundEffectMetadata effect, SoundEffectKey key, AudioBank? context,
        InstalledSoundEffectShape shape) {
        var home = context ?? AudioAssetCatalogDefinitions.Common.AudioSet;
        // Distinct ensures each record is compared between banks only once.
        var records = effect.ChannelPrograms
            .SelectMany(program => scans[program].Records())
            .Distinct().ToArray();
        var byBank = new Dictionary<AudioBank, InstalledSoundEffectShape?>();
        // Only the data sets an upload loads have a bank to render under.
        foreach (var upload in AudioAssetCatalogDefinitions.Music) {
            var (set, bank) = (upload.DataSet!.Value, upload.AudioSet);
            // Several data sets can share one bank, so each bank is decided once. A null result is
            // cached too, so a bank that yields nothing is never rendered again.
            if (!byBank.TryGetValue(bank, out var shapeUnderBank)) {
                // The cheap checks come first, so a render happens only for a bank other than the
                // home bank that differs and can play everything.
                shapeUnderBank = bank != home
                    && InstrumentsDiffer(catalog, records, home, bank)
                    && PlaysAll(catalog, scans, effect, bank)
                        ? RenderShape(catalog, root, files, scans, effect, key, bank)
                        : null;
                // A render matching the effect's own shape needs no entry of its own.
                if (shapeUnderBank is not null && SameShape(shapeUnderBank, shape))
                    shapeUnderBank = null;
                byBank[bank] = shapeUnderBank;
            }
            // Every data set on a differing bank gets its own entry, even though they share the
            // single render.
            if (shapeUnderBank is not null) yield return new InstalledSoundEffectSetShape(set, shapeUnderBank);
        }
    }

    private static bool PlaysAll(
        ExtractedAudioAssetCatalog catalog,
        IReadOnlyDictionary<string, SoundEffectProgramScan> scans,
        AudioSoundEffectMetadata effect, AudioBank bank)
        => UnplayableInstruments(catalog, scans, effect, bank).Length == 0;

    /// <summary>
    ///     Some record under <paramref name="records" /> resolves to a different instrument, or a
    ///     sample of different contents, between the two banks.
    /// </summary>
    private static bool InstrumentsDiffer(
        ExtractedAudioAssetCatalog catalog, IReadOnlyList<int> records, AudioBank home, AudioBank bank) {
        var homeInstruments = catalog.GetInstrumentBank(home);
        var otherInstruments = catalog.GetInstrumentBank(bank);
        var homeSamples = catalog.GetSampleBank(home);
        var otherSamples = catalog.GetSampleBank(bank);
        foreach (var record in records) {
            // A record past the end of either table counts as no instrument, so two missing
            // entries compare equal.
            var a = record < homeInstruments.Count ? homeInstruments[record] : null;
            var b = record < otherInstruments.Count ? otherInstruments[record] : null;
            if (a != b) return true;
            // At this point both sides hold the same instrument, so checking b covers both. Noise
            // instruments have no sample to compare.
            if (b is { UsesNoise: false }) {
                homeSamples.Samples.TryGetValue(b.SourceOrNoiseRate, out var x);
                otherSamples.Samples.TryGetValue(b.SourceOrNoiseRate, out var y);
                if (!SameSample(x, y)) return true;
            }
        }
        return false;
    }

    /// <summary>Sameness by content, not identity.</summary>
    private static bool SameSample(ManagedPcmSample? a, ManagedPcmSample? b) {
        // Two missing samples count as the same; one missing and one present count as different.
        if (a is null || b is null) return a is null && b is null;
        return a.SampleRate == b.SampleRate && a.LoopSampleIndex == b.LoopSampleIndex
            && a.Samples.Span.SequenceEqual(b.Samples.Span);
    }

    /// <summary>
    /// Looping shapes compare their layers in order, element by element. Any other shape type never
    /// matches.
    /// </summary>
    private static bool SameShape(InstalledSoundEffectShape a, InstalledSoundEffectShape b) => a switch {
        InstalledOneShotSoundEffect x => b is InstalledOneShotSoundEffect y && x == y,
        InstalledLoopingSoundEffect x => b is InstalledLoopingSoundEffect y
            && x.Layers.SequenceEqual(y.Layers),
        _ => false,
    };

    /// <summary>
    ///     An effect's channel-count policy, read back out of the driver model rather than restated:
    ///     which priorities it sets under either mode and whether fresh requests get through, so the
    ///     manifest's values and the driver's actual decisions share one answer.
    /// </summary>
    internal static SoundEffectClipPolicy Policy(SoundEffectLibrary soundLibrary, int command, string policyKey) {
        // The two runs start from opposite priorities and modes. Comparing what each run ends with
        // shows whether the policy overwrote each value or left it as it was.
        ManagedSpcSoundLibrary ConfigureAs(int priority, SoundLibraryMode mode) {
            var library = new ManagedSpcSoundLibrary { Priority = priority, Mode = mode };
            SpcSoundLibraries.ConfigureSoundLibrary(soundLibrary, library, policyKey);
            return library;
        }
        var normal = ConfigureAs(0, SoundLibraryMode.Normal);
        var lowHealth = ConfigureAs(1, SoundLibraryMode.LowHealth);
        // Any priority pair not listed here throws, so an unexpected policy cannot reach the
        // manifest.
        var priority = new LowHealthPriorityPair(normal.Priority, lowHealth.Priority) switch {
            (0, 0) => SoundEffectPriorityEffect.Low,
            (0, 1) => SoundEffectPriorityEffect.Unchanged,
            (1, 1) => SoundEffectPriorityEffect.High,
            var (low, high) => throw new InvalidDataException(
                $"Policy {policyKey} sets priority {low}/{high}."),
        };
        var lowHealthMode = (normal.Mode, lowHealth.Mode) switch {
            (SoundLibraryMode.Normal, SoundLibraryMode.LowHealth) => LowHealthModeEffect.Set,
            (SoundLibraryMode.Normal, SoundLibraryMode.Normal) => LowHealthModeEffect.Ignore,
            (SoundLibraryMode.LowHealth, SoundLibraryMode.LowHealth) => LowHealthModeEffect.Force,
            var (first, second) => throw new InvalidDataException(
                $"Policy {policyKey} sets low-health mode {first}/{second}."),
        };
        // Fresh requests are probed at priority 1 in normal mode. The low-health probe runs only
        // for libraries that have that mode, and is false otherwise.
        return new SoundEffectClipPolicy(priority, lowHealthMode,
            !SpcSoundLibraries.RejectsRequest(
                soundLibrary, command, 1, SoundLibraryMode.Normal),
            SpcSoundEffectTables.HasLowHealthMode(soundLibrary) && !SpcSoundLibraries.RejectsRequest(
                soundLibrary, command, 0, SoundLibraryMode.LowHealth));
    }

    /// <summary>
    ///     Content-addressed and parallel-safe: each digest's file is written once, and every caller
    ///     reaching that digest - including ones that rendered the same bytes concurrently - shares it.
    /// </summary>
    private static AudioClipFile Write(
        string root, string directory, ConcurrentDictionary<string, Lazy<AudioClipFile>> files, short[] pcm) {
        // Hashing the raw samples means identical PCM always maps to the same file name, whichever
        // track or effect produced it. The bytes come in the machine's own byte order.
        var digest = Convert.ToHexString(SHA256.HashData(MemoryMarshal.AsBytes(pcm.AsSpan())));
        var relative = $"{directory}/{digest}.wav";
        // GetOrAdd may run its factory more than once when callers race, but only one Lazy is
        // kept, and its Value runs once. So the WAV is written exactly once per digest.
        return files.GetOrAdd(relative, _ => new Lazy<AudioClipFile>(() => {
            var absolute = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(absolute)
                ?? throw new InvalidOperationException($"Clip path '{absolute}' has no directory."));
            PcmWaveFile.WriteStereoPcm16(absolute, 32040, pcm);
            // The PCM is interleaved stereo, so frames are half the sample count. For example,
            // 64,080 shorts make 32,040 frames, which is one second at 32040 Hz.
            return new AudioClipFile(relative, pcm.Length / 2);
        })).Value;
    }

    /// <param name="Bank">The music bank holding the track.</param>
    /// <param name="DataSet">The music data set mapping to the bank.</param>
    /// <param name="Track">The track's position in the bank's pointer table, from 1.</param>
    internal sealed record MusicKey(AudioBank Bank, MusicDataSet DataSet, int Track);

    /// <param name="Library">The sound library holding the effect.</param>
    /// <param name="Command">The effect's command number, 0 through 255.</param>
    internal sealed record SoundEffectKey(SoundEffectLibrary Library, int Command) {
        /// <summary>
        /// The range check runs on init, so a key can never hold a command outside 0 through 255.
        /// </summary>
        public int Command { get; init; } = Ensure.BetweenInclusive(0, 255, Command);
    }
}
