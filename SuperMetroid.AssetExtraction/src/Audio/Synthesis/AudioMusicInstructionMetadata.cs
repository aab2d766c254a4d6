/*
 * Holds one music instruction: its kind, an opcode limited to one byte, and its timing and
 * argument bytes.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioMusicInstructionMetadata(
    AudioMusicInstructionKind Kind,
    int Opcode,
    IReadOnlyList<byte> Timing,
    IReadOnlyList<byte> Arguments)
{
    public AudioMusicInstructionKind Kind { get; init; } = Kind;

    public IReadOnlyList<byte> Timing { get; init; } = Timing;

    public IReadOnlyList<byte> Arguments { get; init; } = Arguments;

    /// <summary>
    /// The primary-constructor value is checked at construction: 0 and 255 pass, while 256 or -1
    /// fail.
    /// </summary>
    public int Opcode { get; init; } = Ensure.BetweenInclusive(0, 255, Opcode, nameof(Opcode));
}
