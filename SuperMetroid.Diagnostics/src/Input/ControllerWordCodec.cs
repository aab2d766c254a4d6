/*
 * Converts between ControllerButton flag sets and the 16-bit joypad word, where the twelve listed
 * buttons own bits 4 through 15. Both directions walk the same Buttons table and look up each
 * button's bit through JoypadBit. Decoding rejects words with bits no button owns, and encoding
 * rejects flag values with bits above 0xFFF.
 */
using System;
using System.IO;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Diagnostics.Input;

public static class ControllerWordCodec
{
    private static readonly ControllerButton[] Buttons =
    [
        ControllerButton.L, ControllerButton.R, ControllerButton.Up, ControllerButton.Down,
        ControllerButton.Left, ControllerButton.Right, ControllerButton.A, ControllerButton.B,
        ControllerButton.X, ControllerButton.Y, ControllerButton.Select, ControllerButton.Start,
    ];

    public static ControllerButton FromJoypadWord( ushort word, string sourceContext )
    {
        var buttons = ControllerButton.None;
        // Starts as the whole word, and each matched button clears its bit, so whatever survives
        // the loop belongs to no button.
        var remaining = (int)word;

        foreach ( var button in Buttons )
        {
            var bit = JoypadBit( button );

            if ( ( word & bit ) != 0 )
            {
                buttons |= button;
                remaining &= ~bit;
            }
        }

        // For example, word 0x8001 sets B from bit 15, leaves remaining at 0x1, and throws instead
        // of dropping the stray bit.
        if ( remaining != 0 )
            throw new InvalidDataException(
                $"{sourceContext} supplied non-controller bits ${remaining:X} in input word ${word:X4}." );

        return buttons;
    }

    public static ushort ToJoypadWord( ControllerButton buttons )
    {
        // The loop below only tests listed buttons, so without this check extra high flag bits
        // would be silently lost.
        if ( ( (int)buttons & ~0xFFF ) != 0 )
            throw new ArgumentOutOfRangeException( nameof( buttons ), buttons,
                "The buttons hold a value that names no controller button." );

        var word = 0;

        // For example, A|Start yields 0x80 | 0x1000 = 0x1080.
        foreach ( var button in Buttons )
        {
            if ( ( buttons & button ) != ControllerButton.None )
                word |= JoypadBit( button );
        }

        return (ushort)word;
    }

    /// <summary>
    /// Maps one button to its bit, with B, Y, Select, Start, Up, Down, Left and Right in bits 15 to
    /// 8, and A, X, L and R in bits 7 to 4. None and combined flags throw, so callers must pass
    /// single table entries.
    /// </summary>
    private static int JoypadBit( ControllerButton button ) => button switch
    {
        ControllerButton.A => 1 << 7,
        ControllerButton.X => 1 << 6,
        ControllerButton.L => 1 << 5,
        ControllerButton.R => 1 << 4,
        ControllerButton.B => 1 << 15,
        ControllerButton.Y => 1 << 14,
        ControllerButton.Select => 1 << 13,
        ControllerButton.Start => 1 << 12,
        ControllerButton.Up => 1 << 11,
        ControllerButton.Down => 1 << 10,
        ControllerButton.Left => 1 << 9,
        ControllerButton.Right => 1 << 8,
        ControllerButton.None => throw new ArgumentOutOfRangeException( nameof( button ), button,
            "No buttons have no joypad bit." ),
        _ => throw new ArgumentOutOfRangeException( nameof( button ), button,
            "Only a single button has a joypad bit." )
    };
}
