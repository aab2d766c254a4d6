/*
 * Provides the S-DSP's envelope and noise counter periods and its Gaussian interpolation weights,
 * plus typed writers for one voice's registers. The 256 Gaussian tap sets are computed once, when
 * the type initialises, from a Blackman-windowed sine-over-x curve. Each set's four taps are
 * scaled so they sum to about 2048. SnesDspVoiceControls fixes a voice's block base at
 * construction, and every write goes through ManagedSnesDsp.WriteRegister at that base plus the
 * register's offset.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Immutable S-DSP counter periods and Gaussian interpolation weights.
/// </summary>
internal static partial class SnesDspTables
{
    private static readonly GaussianTaps[] GaussianTapsByPhase = BuildGaussianTaps();

    /// <summary>
    /// The base period cycles 8, 6, 5 (shifted left by 8) and halves every three selectors.
    /// Selector 1 gives 2048, 2 gives 1536, 3 gives 1280, and 4 gives 1024. Selector 30 gives 1280
    /// &gt;&gt; 9 = 2. Selector 0 returns 0 and selector 31 returns 1.
    /// </summary>
    public static ushort RatePeriod(int selector) => selector switch
    {
        < 0 or >= 32 => throw new ArgumentOutOfRangeException(nameof(selector)),
        0 => 0,
        31 => 1,
        _ => (ushort)(((selector - 1) % 3) switch { 0 => 8, 1 => 6, _ => 5 } << 8 >> ((selector - 1) / 3)),
    };
    /// <summary>
    /// The uint cast sends negative phases to the same out-of-range branch as phases of 256 and
    /// above.
    /// </summary>
    public static GaussianTaps GaussianCoefficients(int phase) =>
        (uint)phase < 256 ? GaussianTapsByPhase[phase] : throw new ArgumentOutOfRangeException(nameof(phase));

    private static GaussianTaps[] BuildGaussianTaps()
    {
        var taps = new GaussianTaps[256];
        for (var phase = 0; phase < taps.Length; phase++)
            taps[phase] = CalculateGaussianTaps(phase);

        return taps;
    }

    /// <summary>
    /// Samples the curve at four mirrored points around the phase. Scaling by 2048 over their sum
    /// normalises the set, but rounding each tap separately can leave the total slightly off 2048.
    /// </summary>
    private static GaussianTaps CalculateGaussianTaps(int phase)
    {
        var coefficients = GaussianRaw(255 - phase);
        var second = GaussianRaw(511 - phase);
        var third = GaussianRaw(256 + phase);
        var fourth = GaussianRaw(phase);
        var scale = 2048.0 / (coefficients + second + third + fourth);
        var taps = new GaussianTaps();
        taps[0] = (int)(coefficients * scale + 0.5);
        taps[1] = (int)(second * scale + 0.5);
        taps[2] = (int)(third * scale + 0.5);
        taps[3] = (int)(fourth * scale + 0.5);
        return taps;
    }

    private static double GaussianRaw(int index)
    {
        // The half-step offset keeps number non-zero for every integer index, so the division
        // below never divides by zero.
        var number = 511.5 - index;
        var window = 0.42 + 0.5 * Math.Cos(Math.PI * 2 * number / 1023.0) +
                     0.08 * Math.Cos(Math.PI * 4 * number / 1023.0);
        return Math.Sin(Math.PI * number / 800.0) * window / number;
    }
}

/// <summary>
/// Typed helpers for the original bit-packed S-DSP voice and ADSR registers.
/// </summary>
internal readonly partial struct SnesDspVoiceControls
{
    private readonly ManagedSnesDsp dsp;
    private readonly int block;

    /// <summary>
    /// The uint cast rejects negative indices as well as those above 7. Voice 3 gets block 0x30.
    /// </summary>
    public SnesDspVoiceControls(ManagedSnesDsp dsp, int index)
    {
        this.dsp = dsp ?? throw new ArgumentNullException(nameof(dsp));
        if ((uint)index > SnesDspRegisterLayout.VoiceIndexMask)
            throw new ArgumentOutOfRangeException(nameof(index), index, "The S-DSP has eight voices.");
        this.block = index * SnesDspRegisterLayout.VoiceStride;
    }

    /// <summary>
    /// The checked sbyte cast throws OverflowException outside -128..127. The unchecked byte cast
    /// then stores two's complement, so -1 is written as 0xff.
    /// </summary>
    public void WriteVolume(DspStereoSide side, int volume) =>
        Write(side == DspStereoSide.Left ? DspVoiceRegister.VolumeLeft : DspVoiceRegister.VolumeRight, unchecked((byte)checked((sbyte)volume)));
    public void WritePitch(int pitch)
    {
        // The (byte) cast keeps only the low 8 bits, so it cannot overflow in Write.
        Write(DspVoiceRegister.PitchLow, (byte)pitch);
        Write(DspVoiceRegister.PitchHigh, Cartridge.LittleEndianBytes.HighByte(pitch));
    }

    public void WriteSource(int source) => Write(DspVoiceRegister.SourceNumber, source);
    public void WriteAdsr(int adsr1, int adsr2)
    {
        Write(DspVoiceRegister.Adsr1, adsr1);
        Write(DspVoiceRegister.Adsr2, adsr2);
    }
    public void WriteGain(int gain) => Write(DspVoiceRegister.Gain, gain);
    /// <summary>
    /// The checked byte cast throws OverflowException for any value outside 0..255 instead of
    /// truncating it.
    /// </summary>
    private void Write(DspVoiceRegister register, int value) =>
        dsp.WriteRegister((byte)(block + SnesDspRegisterLayout.OffsetOf(register)), checked((byte)value));
}
