namespace SuperMetroid.AssetExtraction.Fx;

using static System.Linq.Enumerable;

/// <summary>The address of each palette-FX record, and of each colour word it writes.</summary>
internal static partial class PaletteFxRecordSources
{
    /// <summary>The bytes before a record's first colour word.</summary>
    private const int HeaderBytes = 2;

    /// <summary>The bytes of one colour word.</summary>
    private const int BytesPerColor = 2;

    /// <summary>The address of <paramref name="record"/>.</summary>
    internal static ushort Address(PaletteFx.PaletteFxRecord record) => Addresses[record];

    /// <summary>The address of the colour word <paramref name="key"/> names.</summary>
    /// <param name="key">Its record and its colour's place in it.</param>
    /// <returns>The colour's address.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="key"/> names no colour the record writes.</exception>
    internal static ushort ColorAddress(PaletteFx.PaletteFxColorKey key)
    {
        // Colour words start after the 2-byte header: a record at 0x1000 has its first colour word
        // at 0x1002.
        var word = Address(key.Record) + HeaderBytes;
        var color = 0;
        // Parts are walked in layout order. A skipped part always advances exactly one colour word
        // and takes no colour index, whatever its count.
        foreach (var part in PaletteFx.PaletteFxRecords.Layout(key.Record))
            if (part.Skip)
                word += BytesPerColor;
            else
            {
                // For parts [3 written, skip, 2 written] and colour 4, the word is
                // base+2+6+2+(4-3)*2 = base+12. The checked cast throws OverflowException past
                // 0xFFFF.
                if (key.Color < color + part.Count)
                    return checked((ushort)(word + (key.Color - color) * BytesPerColor));
                word += part.Count * BytesPerColor;
                color += part.Count;
            }

        // Reached when the layout is empty or the colour index is at or past the count of written
        // colours.
        throw new ArgumentOutOfRangeException(nameof(key), key, "The record writes no such colour.");
    }

    /// <summary>Each record's address, made once.</summary>
    internal static readonly Dictionary<PaletteFx.PaletteFxRecord, ushort> Addresses =
        PaletteFxRecordSourceDefinitions.ByAddress.ToDictionary(
            pair => pair.Value,
            pair => pair.Key
        );
}
