// Stand-in: the sound driver's main loop. It runs the project's own sound-effect libraries
// (SpcSoundLibraries) on the driver's memory, with the music sequencer, the voices and the sound
// chip as stand-ins, so the renders and analyses run and end; what it renders is silence. The
// README names it under "Stand-ins".
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial class ManagedSpcPlayer
{
    private readonly SpcRam ram = new();
    private readonly ManagedSpcMusicChannel[] channels;
    private readonly SpcVoices voices;
    private readonly SpcSoundLibraries libraries;

    internal ManagedSpcPlayer()
    {
        dsp = new ManagedSnesDsp();
        voices = new SpcVoices(ram, dsp);
        channels = [.. Enumerable.Range(0, 8).Select(index => new ManagedSpcMusicChannel { Index = index })];
        soundLibraries = SoundEffectLibraries.InQueueOrder.ToDictionary(
            library => library,
            library => new ManagedSpcSoundLibrary
            {
                Channels = [.. Enumerable.Range(0, SpcSoundEffectTables.Allocation(library).ChannelCount).Select(_ => new ManagedSpcSoundChannel())],
            });
        libraries = new SpcSoundLibraries(ram, channels, soundLibraries, dsp, voices);
        Uploads = new SpcDefinitionUploads(ram, Music, voices);
    }

    internal readonly ManagedSnesDsp dsp;

    internal readonly IReadOnlyDictionary<SoundEffectLibrary, ManagedSpcSoundLibrary> soundLibraries;

    internal SpcMusicSequencer Music { get; } = new();

    internal SpcDefinitionUploads Uploads { get; }

    /// <summary>The samples the voices play, by source number.</summary>
    internal ManagedPcmSampleBank? Samples { get; private set; }

    internal void SetSampleBank(ManagedPcmSampleBank samples) => Samples = samples;

    internal void WriteMusicPort(byte command) => Music.WritePort(command);

    internal int ReadMusicTopLevelPointer() => Music.musicTopLevelPointer;

    internal int ReadTempo() => Music.tempo;

    /// <summary>Runs the update's driver ticks without rendering.</summary>
    internal void AdvanceSequencer(ReadOnlySpan<SoundClockStep<SoundEffectLibrary, byte>> ticks)
    {
        foreach (SoundClockStep<SoundEffectLibrary, byte> tick in ticks)
            Tick(tick);
    }

    /// <summary>Runs the update's driver ticks and renders the frame's samples.</summary>
    internal void GenerateNativeFrame(ReadOnlySpan<SoundClockStep<SoundEffectLibrary, byte>> ticks, Span<short> native)
    {
        AdvanceSequencer(ticks);
        dsp.Render(native);
    }

    /// <summary>Appends the sequencer's position and settings (and with them the channels' and libraries' state) to <paramref name="state"/>.</summary>
    internal void WriteSequencerState(List<byte> state, bool includeMutableData)
    {
        Music.WriteState(state);
        foreach (ManagedSpcMusicChannel channel in channels)
            channel.WriteState(state);
        if (!includeMutableData)
            return;
        voices.WriteState(state);
        foreach (ManagedSpcSoundLibrary library in soundLibraries.Values)
            library.WriteState(state);
    }

    private void Tick(SoundClockStep<SoundEffectLibrary, byte> tick)
    {
        Music.observer?.TickStarting(tick);
        Music.Tick();
        if (tick.Checks is { } checks)
            foreach (SoundEffectLibrary library in SoundEffectLibraries.InQueueOrder)
                libraries.HandleSoundLibraryCommand(library, checks[library]);
        Music.observer?.KeysPublished(voices.keyOn, voices.keyOff);
        voices.keyOn = 0;
        voices.keyOff = 0;
    }
}
