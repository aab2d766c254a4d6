/*
 * Distance 6 equals the operand gap in two destruction placements.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class CinematicPlacementOperands
{
    internal const int Distance = 6;
}
