/*
 * Packs values into a byte list for a state snapshot and maps enum values to their driver bytes
 * and back. AddBytes appends one byte per value, and AddWords appends a low byte and then a high
 * byte. Both use checked casts, so an out-of-range value throws OverflowException after the
 * earlier values have already been appended.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;

using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Byte packers for the bidirectional state schema.</summary>
internal static partial class SpcDriverSnapshot
{
    public static void AddBytes(List<byte> state, params ReadOnlySpan<int> values)
    {
        foreach (var value in values)
        {
            state.Add(checked((byte)value));
        }
    }

    /// <summary>
    /// A set mark is stored as 0xFF, and a dirty flag as bit 7 (0x80).
    /// </summary>
    public static int Mark(bool set) => set ? 0xff : 0;
    public static int DirtyByte(bool dirty) => dirty ? 0x80 : 0;
    public static int Byte(SoundEffectSlideForm form) => form switch
    {
        SoundEffectSlideForm.Plain => 0,
        SoundEffectSlideForm.Legato => 0xf5,
        _ => throw new ArgumentOutOfRangeException(nameof(form), form, "Undefined slide form."),
    };

    /// <summary>
    /// Accepts opcode 0xF5 as Legato and 0xF8 as Plain, and throws for anything else. Plain packs
    /// back to 0, not 0xF8, so this is not a byte-for-byte inverse of Byte.
    /// </summary>
    public static SoundEffectSlideForm SlideFormOf(int opcode) =>
        SlideForms.TryGetValue(opcode, out var form)
            ? form
            : throw new ArgumentOutOfRangeException(
                nameof(opcode),
                opcode,
                "The opcode starts no slide.");
    public static int Byte(SoundLibraryMode mode) => mode switch
    {
        SoundLibraryMode.Normal => 0,
        SoundLibraryMode.LowHealth => 2,
        _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, "Undefined library mode."),
    };

    public static int Byte(PitchEnvelopeDirection direction) => direction switch
    {
        PitchEnvelopeDirection.From => 0,
        PitchEnvelopeDirection.To => 1,
        _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined envelope direction."),
    };
    /// <summary>
    /// For example, 0x1234 is appended as 0x34 and then 0x12.
    /// </summary>
    public static void AddWords(List<byte> state, params ReadOnlySpan<int> words)
    {
        foreach (var value in words)
        {
            var word = checked((ushort)value);
            state.Add(LittleEndianBytes.LowByte(word));
            state.Add(LittleEndianBytes.HighByte(word));
        }
    }

    private static readonly FrozenDictionary<int, SoundEffectSlideForm> SlideForms =
        new Dictionary<int, SoundEffectSlideForm>
        {
            [0xf5] = SoundEffectSlideForm.Legato,
            [0xf8] = SoundEffectSlideForm.Plain,
        }.ToFrozenDictionary();
}
