namespace SuperMetroid.AssetExtraction.Assets;

/// <summary>
/// Characters are numbered row by row on a sheet sixteen characters wide, as the SNES lays them out
/// in VRAM: row 0x1F, column 2 is character 0x1F2.
/// </summary>
internal static partial class CharacterSheetGrid
{
    internal const int Columns = 16;

    /// <summary>The number of the character at <paramref name="row"/>, <paramref name="column"/>.</summary>
    internal static int Cell(int row, int column)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(row);
        if ((uint)column >= Columns) throw new ArgumentOutOfRangeException(nameof(column));
        return row * Columns + column;
    }
}
