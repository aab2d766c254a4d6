using System.Collections.Frozen;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// The bytes of the sound-effect programs: which byte is which opcode, and a decoded program's
/// bytes as the driver reads them (an opcode byte then its arguments; a note is its arguments alone).
/// </summary>
/// <remarks>
/// Only the opcodes whose bytes the repository holds are listed (the two slides, as
/// <see cref="SpcDriverSnapshot.SlideFormOf"/> gives them). The bytes of SetAdsr, End, BeginRepeat,
/// RepeatForever, EndRepeat and EnableNoise are not in the repository: no byte is taken for them,
/// and encoding a program that uses one of them is refused.
/// </remarks>
internal static partial class SpcSoundEffectProgramCodec
{
    private static readonly FrozenDictionary<SpcSoundEffectOpcode, byte> Bytes = new Dictionary<SpcSoundEffectOpcode, byte>
    {
        [SpcSoundEffectOpcode.PitchSlideLegato] = 0xF5,
        [SpcSoundEffectOpcode.PitchSlide] = 0xF8,
    }.ToFrozenDictionary();

    /// <summary>Whether <paramref name="value"/> is the byte of <paramref name="opcode"/>.</summary>
    internal static bool Is(int value, SpcSoundEffectOpcode opcode) =>
        Bytes.TryGetValue(opcode, out byte known) && known == value;

    /// <summary>The program's bytes, which must fit its capacity.</summary>
    internal static ReadOnlyMemory<byte> Encode(AudioSoundProgramMetadata program)
    {
        ArgumentNullException.ThrowIfNull(program);
        var bytes = new List<byte>();
        foreach (AudioSoundInstructionMetadata instruction in program.Instructions)
        {
            if (instruction.Operation != AudioSoundOperation.PlayNote)
                bytes.Add(ByteOf(instruction.Operation, program.Id));
            bytes.AddRange(instruction.Arguments);
        }
        if (bytes.Count > program.ByteCapacity)
            throw new InvalidDataException($"Sound program '{program.Id}' takes {bytes.Count} bytes; it has room for {program.ByteCapacity}.");
        return bytes.ToArray();
    }

    private static byte ByteOf(AudioSoundOperation operation, string program)
    {
        // The two enums are numbered apart, so they are joined by name.
        var opcode = Enum.Parse<SpcSoundEffectOpcode>(operation.ToString());
        return Bytes.TryGetValue(opcode, out byte value)
            ? value
            : throw new InvalidDataException($"Sound program '{program}' uses {operation}, whose byte the repository does not hold.");
    }
}
