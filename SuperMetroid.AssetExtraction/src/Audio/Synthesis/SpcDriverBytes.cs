/*
 * Reads fields from driver bytes: bit 7 flags percussion or noise, the low seven bits give the
 * note number, and bit 5 of the flags is kept as the echo write-disable bit.
 */
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Validated driver-protocol predicates and fields.</summary>
internal static partial class SpcDriverBytes
{
    public static int NoteNumber(int noteOrPitch) =>
        noteOrPitch & 0x7f;

    public static bool IsPercussion(int instrument) =>
        (instrument & 0x80) != 0;
    public static bool UsesNoise(int sourceOrNoiseRate) =>
        (sourceOrNoiseRate & 0x80) != 0;
    public static int EchoWriteDisableOf(int dspFlags) =>
        dspFlags & 0x20;
}
