/*
 * Maps the S-DSP's named registers to their addresses and gathers the fixed numeric limits and bit
 * masks the synthesis code works with. Each voice register has an offset inside a 16-byte voice
 * block, and each global register has one absolute address. A reverse table is built from each
 * forward table, so lookups work in both directions. Voice lookups by address ignore which voice
 * block the address falls in, while global lookups need an exact address.
 */
using System.Linq;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Preserves the immutable enum-value-to-register bit layout of the S-DSP. Voice registers
/// occupy offsets 0x0 through 0x9 of each voice block; global registers sit at their fixed addresses.
/// </summary>
internal static partial class SnesDspRegisterLayout
{
    public const int RegisterFileSize = 128;
    public const int VoiceStride = 16;
    /// <summary>
    /// An address ANDed with this (0x0f) gives the offset inside a voice block. For example, 0x35
    /// gives 0x5.
    /// </summary>
    public const int VoiceRegisterMask = VoiceStride - 1;
    /// <summary>
    /// Highest voice index (7), so voices run 0 through 7. The voice-controls constructor uses it
    /// as the upper bound.
    /// </summary>
    public const int VoiceIndexMask = 7;
    public const byte FirstFirCoefficient = 0x0f;
    public const int EnvelopeMaximum = 0x7ff;
    public const int AttackEndLevel = 0x7e0;
    public const int BentLineThreshold = 0x600;
    public const int SustainLevelStep = 0x100;
    public const int PitchModulationBias = 1024;
    public const int NoiseResetSample = -0x4000;
    public const int NoiseShiftMask = 0x3fff;
    /// <summary>
    /// Evaluates to 0x7fff: the shift mask moved up one bit, with bit 0 added.
    /// </summary>
    public const int NoiseSampleMask = (NoiseShiftMask << 1) | 1;

    private static readonly Dictionary<DspVoiceRegister, int> voiceRegisterOffsets = new()
    {
        [DspVoiceRegister.VolumeLeft] = 0x0,
        [DspVoiceRegister.VolumeRight] = 0x1,
        [DspVoiceRegister.PitchLow] = 0x2,
        [DspVoiceRegister.PitchHigh] = 0x3,
        [DspVoiceRegister.SourceNumber] = 0x4,
        [DspVoiceRegister.Adsr1] = 0x5,
        [DspVoiceRegister.Adsr2] = 0x6,
        [DspVoiceRegister.Gain] = 0x7,
        [DspVoiceRegister.EnvelopeOutput] = 0x8,
        [DspVoiceRegister.SampleOutput] = 0x9,
    };

    /// <summary>
    /// ToDictionary throws on a duplicate key, so every offset in the forward table must stay
    /// unique or type initialisation fails.
    /// </summary>
    private static readonly Dictionary<int, DspVoiceRegister> voiceRegistersByOffset =
        voiceRegisterOffsets.ToDictionary(pair => pair.Value, pair => pair.Key);

    private static readonly Dictionary<DspGlobalRegister, int> globalRegisterAddresses = new()
    {
        [DspGlobalRegister.MasterVolumeLeft] = 0x0c,
        [DspGlobalRegister.MasterVolumeRight] = 0x1c,
        [DspGlobalRegister.EchoVolumeLeft] = 0x2c,
        [DspGlobalRegister.EchoVolumeRight] = 0x3c,
        [DspGlobalRegister.KeyOn] = 0x4c,
        [DspGlobalRegister.KeyOff] = 0x5c,
        [DspGlobalRegister.Flags] = 0x6c,
        [DspGlobalRegister.EndFlags] = 0x7c,
        [DspGlobalRegister.EchoFeedback] = 0x0d,
        [DspGlobalRegister.PitchModulation] = 0x2d,
        [DspGlobalRegister.NoiseEnable] = 0x3d,
        [DspGlobalRegister.EchoEnable] = 0x4d,
        [DspGlobalRegister.SourceDirectory] = 0x5d,
        [DspGlobalRegister.EchoBufferAddress] = 0x6d,
        [DspGlobalRegister.EchoDelay] = 0x7d,
    };

    /// <summary>
    /// As with the voice table, each global address must be unique for this inversion to succeed.
    /// </summary>
    private static readonly Dictionary<int, DspGlobalRegister> globalRegistersByAddress =
        globalRegisterAddresses.ToDictionary(pair => pair.Value, pair => pair.Key);

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for an enum value that has no entry.
    /// </summary>
    public static int OffsetOf(DspVoiceRegister register) => voiceRegisterOffsets[register];
    /// <summary>
    /// 0x35 masks to 0x5 and resolves to Adsr1 in any voice. 0x0c masks to 0xc, which has no entry,
    /// so the result is null.
    /// </summary>
    public static DspVoiceRegister? VoiceRegisterAt(int address) =>
        voiceRegistersByOffset.TryGetValue(address & VoiceRegisterMask, out var value) ? value : null;
    public static int AddressOf(DspGlobalRegister register) => globalRegisterAddresses[register];
    /// <summary>
    /// No masking is applied, so the address must match exactly. Voice-block addresses such as 0x05
    /// return null.
    /// </summary>
    public static DspGlobalRegister? GlobalRegisterAt(int address) =>
        globalRegistersByAddress.TryGetValue(address, out var value) ? value : null;

    /// <summary>
    /// These duplicate entries from voiceRegisterOffsets as constants, and they must stay equal to
    /// them.
    /// </summary>
    public static class Voice
    {
        public const int Adsr1 = 0x5;
        public const int Adsr2 = 0x6;
        public const int EnvelopeOutput = 0x8;
        public const int SampleOutput = 0x9;
    }

    public static class Fields
    {
        public const int PitchMask = 0x3fff;
        public const int AdsrAttackMask = 0x0f;
        /// <summary>
        /// Decay sits in bits 4–6 of ADSR1: (value &amp; 0x70) &gt;&gt; 4 gives 0–7.
        /// </summary>
        public const int AdsrDecayMask = 0x70;
        public const int AdsrDecayShift = 4;
        public const int AdsrEnabled = 0x80;
        public const int AdsrSustainRateMask = 0x1f;
        /// <summary>
        /// Sustain level sits in the top three bits of ADSR2: (value &amp; 0xe0) &gt;&gt; 5 gives
        /// 0–7.
        /// </summary>
        public const int AdsrSustainLevelMask = 0xe0;
        public const int AdsrSustainLevelShift = 5;
        public const int GainModeMask = 0x60;
        public const int GainModeShift = 5;
        public const int GainValueMask = 0x7f;
        public const int Reset = 0x80;
        public const int Mute = 0x40;
        public const int EchoWriteDisable = 0x20;
        public const int NoiseRateMask = 0x1f;
        public const int EchoDelayMask = 0x0f;
    }
}
