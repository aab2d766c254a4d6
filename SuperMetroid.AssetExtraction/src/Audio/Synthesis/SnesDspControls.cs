/*
 * Wraps a ManagedSnesDsp in small struct views that turn typed control calls into raw register
 * byte writes. SnesDspControls hands out a global view and per-voice views over the same dsp.
 * Global writes look up each DspGlobalRegister's address through SnesDspRegisterLayout. Signed
 * levels are range-checked as sbyte and then stored as their two's-complement byte.
 */
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

using System;
using SuperMetroid.Core;

[StateGraph]
internal readonly partial struct SnesDspControls(ManagedSnesDsp dsp)
{
    public SnesDspGlobalControls Global => new(dsp);
    public SnesDspVoiceControls Voice(int index) => new(dsp, index);

    /// <summary>
    /// Keeps only the low four bits, so 0x1A gives 10.
    /// </summary>
    public static int EchoDelayOf(int echoDelay) => echoDelay & 0x0F;
}

[StateGraph]
internal readonly partial struct SnesDspGlobalControls(ManagedSnesDsp dsp)
{
    public void WriteMasterVolume(DspStereoSide side, int volume) =>
        Write(side == DspStereoSide.Left ? DspGlobalRegister.MasterVolumeLeft : DspGlobalRegister.MasterVolumeRight, SignedRegisterByte(volume));

    public void WriteEchoVolume(DspStereoSide side, int volume) =>
        Write(side == DspStereoSide.Left ? DspGlobalRegister.EchoVolumeLeft : DspGlobalRegister.EchoVolumeRight, SignedRegisterByte(volume));

    public void KeyOn(DspVoiceMask voices) => Write(DspGlobalRegister.KeyOn, voices);
    public void KeyOff(DspVoiceMask voices) => Write(DspGlobalRegister.KeyOff, voices);
    public void WriteFlags(DspFlags flags) => Write(DspGlobalRegister.Flags, flags.Value);
    public void WriteEchoFeedback(int feedback) => Write(DspGlobalRegister.EchoFeedback, SignedRegisterByte(feedback));
    public void WritePitchModulation(DspVoiceMask voices) => Write(DspGlobalRegister.PitchModulation, voices);
    public void WriteNoiseEnable(DspVoiceMask voices) => Write(DspGlobalRegister.NoiseEnable, voices);
    public void WriteEchoEnable(DspVoiceMask voices) => Write(DspGlobalRegister.EchoEnable, voices);
    public void WriteSourceDirectory(int page) => Write(DspGlobalRegister.SourceDirectory, page);
    public void WriteEchoBufferPage(int page) => Write(DspGlobalRegister.EchoBufferAddress, page);
    public void WriteEchoDelay(int delay) => Write(DspGlobalRegister.EchoDelay, delay);

    public void WriteFirCoefficient(int tap, int coefficient)
    {
        // The uint cast turns negative taps into huge values, so this one comparison rejects
        // anything below 0 or above 7.
        if ((uint)tap > 7)
            throw new ArgumentOutOfRangeException(nameof(tap), tap, "The echo FIR has eight taps.");
        // Coefficient registers sit at 0x0F plus 0x10 per tap, so tap 3 writes address 0x3F.
        dsp.WriteRegister((byte)(0x0F + (tap * 0x10)), SignedRegisterByte(coefficient));
    }

    /// <summary>
    /// Values outside -128..127 throw OverflowException; in range, -1 is stored as 0xFF.
    /// </summary>
    private static byte SignedRegisterByte(int value) => unchecked((byte)checked((sbyte)value));

    private void Write(DspGlobalRegister register, int value)
    {
        // Unsigned values such as pages must be 0..255, or the checked cast throws.
        dsp.WriteRegister(checked((byte)SnesDspRegisterLayout.AddressOf(register)), checked((byte)value));
    }

    private void Write(DspGlobalRegister register, DspVoiceMask voices) => Write(register, voices.Bits);
}
