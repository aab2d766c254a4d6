// Stand-in: the sound driver's voice bookkeeping. It keeps the key-on, key-off, noise, echo and
// ownership masks the sound-effect libraries change, and reads words from the driver's memory; the
// instrument, pitch and volume writes reach no synthesis (the sound chip is a stand-in too). The
// README names it under "Stand-ins".
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class SpcVoices
{
    private readonly SpcRam ram;

    internal SpcVoices(SpcRam ram, ManagedSnesDsp dsp)
    {
        this.ram = ram;
        Dsp = new SnesDspControls(dsp);
    }

    internal SnesDspControls Dsp { get; }

    internal int keyOn;
    internal int keyOff;
    internal int noiseEnable;
    internal int echoEnable;

    /// <summary>The voices sound effects have taken from the music, one bit each.</summary>
    internal int channelOnMask;

    internal int currentChannelBit;

    internal int ReadWord(int address) => SpcRamWords.Read(ram, address);

    /// <summary>The word entry <paramref name="index"/> of the word table at <paramref name="pointer"/>.</summary>
    internal int ReadPointerEntry(int pointer, int index) => ReadWord(pointer + index * 2);

    internal void SetInstrumentWithoutSavingId(ManagedSpcMusicChannel channel, int instrument)
    {
    }

    internal void WritePitchInner(ManagedSpcMusicChannel channel, ushort pitch)
    {
    }

    internal void WriteVolume(ManagedSpcMusicChannel channel, ushort volume)
    {
    }

    internal void WriteState(List<byte> state)
    {
        state.Add((byte)keyOn);
        state.Add((byte)keyOff);
        state.Add((byte)noiseEnable);
        state.Add((byte)echoEnable);
        state.Add((byte)channelOnMask);
        state.Add((byte)currentChannelBit);
    }
}
