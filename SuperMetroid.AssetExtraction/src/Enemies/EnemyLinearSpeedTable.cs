using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The 65-row linear speed ladder: each row moves its own index in sixteenths of a pixel.</summary>
internal static partial class EnemyLinearSpeedTable
{
    public const int RowCount = 65;

    /// <summary>
    /// The row is the speed itself: row 64 gives 64/16 = 4 pixels, and row 0 gives zero.
    /// </summary>
    public static SignedSixteenSixteen Speed(int row)
    {
        if (row < 0 || row >= RowCount)
            throw new InvalidDataException($"Enemy linear-speed row {row} is outside the {RowCount} authored rows.");
        return SignedSixteenSixteen.FromSixteenthsOfPixel(row);
    }
}
