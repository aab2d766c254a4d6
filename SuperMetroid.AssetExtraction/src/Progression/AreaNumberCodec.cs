using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// Spells the game's seven areas as the numbers the sources write them under: the application,
/// the region views, and the station catalogue all keep areas in this order. The numbering is an
/// extraction concern; <see cref="AreaId"/> itself is value-only and never numbered.
/// </summary>
public static partial class AreaNumberCodec
{
    /// <summary>The areas in the order of their numbers.</summary>
    private static readonly AreaId[] Numbered =
    [
        AreaId.Crateria,
        AreaId.Brinstar,
        AreaId.Norfair,
        AreaId.WreckedShip,
        AreaId.Maridia,
        AreaId.Tourian,
        AreaId.Ceres
    ];

    /// <summary>
    /// The index of each area in Numbered is its stored number. Reordering that array renumbers
    /// every encoded area.
    /// </summary>
    public static int Count => Numbered.Length;

    /// <summary>Decodes one area number as <paramref name="source"/> named it.</summary>
    public static AreaId Decode(int number, string source)
    {
        // The uint cast sends negative numbers to the same rejection. Bad source data raises
        // InvalidDataException naming the source.
        if ((uint)number >= (uint)Numbered.Length)
            throw new InvalidDataException($"{source} contains area number {number}, outside the {Numbered.Length} areas.");

        return Numbered[number];
    }

    /// <summary>The area behind an enumeration index the extraction holds by construction.</summary>
    public static AreaId At(int number)
    {
        // Same bounds as Decode. A bad index here is a caller error, so it raises
        // ArgumentOutOfRangeException instead.
        if ((uint)number >= (uint)Numbered.Length)
            throw new ArgumentOutOfRangeException(nameof(number), number, "Numbers no area.");

        return Numbered[number];
    }

    /// <summary>The number an application stores this area under.</summary>
    public static int Encode(AreaId area)
    {
        // An area missing from Numbered gives -1 and throws. It never returns an index outside the
        // table.
        var index = Array.IndexOf(Numbered, area);
        if (index < 0)
            throw new ArgumentOutOfRangeException(nameof(area), area, "Not an area.");

        return index;
    }
}
