using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The room graphics sets a state header can number.</summary>
internal static partial class RoomGraphicsSetCodec
{
    /// <summary>The sets in number order.</summary>
    internal static readonly RoomGraphicsSet[] Numbered = Enum.GetValues<RoomGraphicsSet>();

    /// <summary>Gets how many sets are numbered.</summary>
    public static int Count => Numbered.Length;

    /// <summary>Decodes a set's number.</summary>
    /// <param name="number">The set's number.</param>
    /// <returns>The set.</returns>
    /// <exception cref="InvalidDataException">No set carries <paramref name="number"/>.</exception>
    public static RoomGraphicsSet Decode(int number)
        => (uint)number < (uint)Numbered.Length ? Numbered[number]
        : throw new InvalidDataException($"Graphics set number {number} numbers none of the {Numbered.Length} room graphics sets.");
}
