using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Watches one sound library while a command plays. It records the sample span from the tick
/// the library takes up the command until the library falls silent. On each polled tick before
/// that end, it records every enabled channel's state, and it marks a loop once a state repeats.
/// </summary>
sealed partial class SoundEffectObserver(
    SpcAudioClipRenderer renderer,
    SoundEffectLibrary soundLibrary,
    int command) : ISpcDriverObserver
{
    const int MaximumChannels = 4;

    SpcAudioClipRenderer soundEffectRenderer = renderer;
    SoundEffectLibrary soundLibrary = soundLibrary;
    int command = command;
    readonly List<byte> state = [];
    readonly Dictionary<string, long>[] channelStates =
        [new Dictionary<string, long>(), new Dictionary<string, long>(),
         new Dictionary<string, long>(), new Dictionary<string, long>()];
    readonly ChannelLoop?[] channelLoops = new ChannelLoop?[MaximumChannels];
    long tickSample;
    bool polled, requested, processed;

    internal long? StartSample { get; private set; }

    internal SoundEffectSpan? Ended { get; private set; }

    internal IReadOnlyList<ChannelLoop> ChannelLoops
    {
        get
        {
            return [.. FoundChannelLoops()];
        }
    }

    IEnumerable<ChannelLoop> FoundChannelLoops()
    {
        foreach (ChannelLoop? loop in channelLoops)
        {
            if (loop is { } one)
            {
                yield return one;
            }
        }
    }

    internal bool AllChannelLoopsFound { get; private set; }

    public void TickStarting(SoundClockStep<SoundEffectLibrary, byte> tick)
    {
        tickSample = MusicTrackAnalysis.NativeSample(soundEffectRenderer, tick);
        polled = tick.ChecksRequests;
        // With no checks on this tick, requested stays false.
        SoundRequestCheck<byte>? check = tick.Checks is { } checks ? checks[soundLibrary] : null;
        requested = check is { Changed: true } changedCheck && changedCheck.Request?.Sound == command;
    }

    public void PhraseStarting()
    {
    }

    public void KeysPublished(int keyOn, int keyOff)
    {
        ManagedSpcPlayer player = soundEffectRenderer.Player;
        ManagedSpcSoundLibrary library = player.soundLibraries[soundLibrary];
        // The start is the first tick on which the library's current sound equals the command.
        // That tick records no channel state.
        if (StartSample is not { } start)
        {
            if (library.CurrentSound != command)
            {
                // The command was sent on this tick but the library did not take it up.
                if (requested)
                {
                    throw new InvalidDataException(
                        $"Sound library {soundLibrary} rejected ${command:X2} from the power-on state.");
                }
                return;
            }
            StartSample = tickSample;
            return;
        }
        long relative = tickSample - start;
        // Ended is set only once, on the first tick after the start where the library plays
        // nothing. From then on no states are recorded.
        if (Ended is null && library.CurrentSound == 0)
        {
            Ended = new SoundEffectSpan(start, tickSample);
        }
        if (!polled || Ended is not null)
        {
            return;
        }
        processed = true;
        RecordChannelStates(player, relative);
    }

    void RecordChannelStates(ManagedSpcPlayer player, long relative)
    {
        ManagedSpcSoundChannel[] channels = player.soundLibraries[soundLibrary].Channels;
        // This starts true because the caller has already set processed. It stays true only when
        // every enabled channel already had its loop before this tick. A channel whose loop is
        // found on this tick still clears it, so completion shows on the next polled tick. If
        // every channel is disabled, it is true at once.
        bool foundAll = processed;
        // Indexes into channelStates and channelLoops, which hold four entries each. A library
        // with more channels would overrun them.
        for (int index = 0; index < channels.Length; index++)
        {
            if (channels[index].Disabled)
            {
                continue;
            }
            if (channelLoops[index] is not null)
            {
                continue;
            }
            foundAll = false;
            // The buffer is shared across channels and ticks, so it must be emptied before each
            // write.
            state.Clear();
            channels[index].WriteState(state);
            // Equal state bytes give equal keys, so a key seen before means this channel has come
            // back to an earlier state.
            string key = Convert.ToBase64String(System.Runtime.InteropServices.CollectionsMarshal.AsSpan(state));
            if (channelStates[index].TryGetValue(key, out long earlier))
            {
                // The loop runs from the first tick with this state to the tick that repeats it.
                // Both are sample offsets from StartSample.
                channelLoops[index] = new ChannelLoop(earlier, relative, channels[index].VoiceBitset);
            }
            else
            {
                channelStates[index][key] = relative;
            }
        }
        AllChannelLoopsFound = foundAll;
    }
}

/// <summary>
/// The results of scanning a sound program: whether it repeats forever and which instruments its notes play.
/// </summary>
/// <param name="RepeatsForever">Whether the program holds a repeat-forever instruction.</param>
/// <param name="Instruments">Every instrument a note plays, ascending and unique.</param>
sealed partial record SoundEffectProgramScan(bool RepeatsForever, IReadOnlyList<byte> Instruments)
{
    /// <summary>
    /// Walks every instruction of a decoded sound program, collecting each note's
    /// instrument once and noting whether any instruction repeats forever.
    /// </summary>
    internal static SoundEffectProgramScan Scan(AudioSoundProgramMetadata program)
    {
        Ensure.NotNull(program, nameof(program));
        // The sorted set keeps Instruments ascending and free of duplicates.
        SortedSet<byte> notes = [];
        foreach (AudioSoundInstructionMetadata instruction in program.Instructions)
        {
            if (instruction.Operation == AudioSoundOperation.PlayNote)
            {
                notes.Add(instruction.Arguments[0]);
            }
        }
        return new SoundEffectProgramScan(
            program.Instructions.Any(
                instruction => instruction.Operation == AudioSoundOperation.RepeatForever),
            notes.ToArray());
    }

    /// <summary>The table record that each instrument maps to. Percussion instruments are moved to their own records.</summary>
    internal IEnumerable<int> Records() => Instruments.Select(instrument => RecordOf(instrument));

    static int RecordOf(int instrument)
    {
        // The sum is cut to a byte, so $D0 + $36 = $106 would give record $06.
        int record = SpcDriverBytes.IsPercussion(instrument) ? unchecked((byte)(instrument + 0x36)) : instrument;
        return record;
    }

    /// <summary>
    /// Describes each instrument whose record lies past <paramref name="table"/>, is left empty,
    /// or names a source that <paramref name="samples"/> lacks.
    /// </summary>
    internal IEnumerable<string> UnplayableInstruments(
        IReadOnlyList<AudioInstrumentMetadata> table,
        ManagedPcmSampleBank samples)
    {
        Ensure.NotNull(table, nameof(table));
        Ensure.NotNull(samples, nameof(samples));
        foreach (byte instrument in Instruments)
        {
            int record = RecordOf(instrument);
            if (record >= table.Count)
            {
                yield return $"instrument ${instrument:X2} past the {table.Count}-entry table";
                continue;
            }
            AudioInstrumentMetadata entry = table[record];
            // An all-zero entry counts as an unused slot.
            if (entry is { UsesNoise: false, SourceOrNoiseRate: 0, Adsr1: 0, Adsr2: 0, Gain: 0, PitchBase: 0 })
            {
                yield return $"instrument ${instrument:X2} left empty";
                continue;
            }
            // For noise instruments the field holds a noise rate, so source 0 is checked instead.
            int source = entry.UsesNoise ? 0 : entry.SourceOrNoiseRate;
            if (!samples.Samples.ContainsKey(source))
            {
                yield return $"instrument ${instrument:X2} source ${source:X2}";
            }
        }
    }
}
