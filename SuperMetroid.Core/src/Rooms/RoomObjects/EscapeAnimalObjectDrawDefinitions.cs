/*
 * Maps each escape animal wall draw state to one shared solid footprint, so collision stays the
 * same across all four draw states.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Solid block footprint of the escape animal wall for each of its draw states.</summary>
internal static partial class EscapeAnimalObjectDrawDefinitions
{
    /// <summary>
    /// Enumerable.Range(0, 3) yields offsets (0,0), (0,1) and (0,2): one column of three solid
    /// blocks.
    /// </summary>
    private static readonly RoomBlockShape SolidWall = new(Enumerable.Range(0, 3)
        .Select(row => new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, row), RoomCollisionType.SolidBlock))
        .ToArray());

    internal static readonly Dictionary<EscapeAnimalDraw, RoomBlockShape> Shapes = new()
    {
        [EscapeAnimalDraw.Cracking] = SolidWall,
        [EscapeAnimalDraw.Breaking] = SolidWall,
        [EscapeAnimalDraw.Crumbling] = SolidWall,
        [EscapeAnimalDraw.Blank] = SolidWall,
    };
}
