/*
 * Fixes a 32-column, 16-row terrain layout with one slope row directly above one solid floor row,
 * and the block kinds used for slope, floor and empty cells.
 */
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroBabyDiscoveryCollisionDefinitions
{
    internal const int Columns = 32;
    internal const int RoomRows = 16;
    internal const int SlopeRow = 10;
    /// <summary>
    /// The floor row is 11, one below the slope row at 10.
    /// </summary>
    internal const int FloorRow = 11;

    internal const PlainTerrainBlock SlopeBlock = PlainTerrainBlock.Slope;
    internal const PlainTerrainBlock FloorBlock = PlainTerrainBlock.Solid;
    internal const PlainTerrainBlock EmptyBlock = PlainTerrainBlock.Air;
}
