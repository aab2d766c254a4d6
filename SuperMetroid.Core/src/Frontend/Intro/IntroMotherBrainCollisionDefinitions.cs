/*
 * Names the Mother Brain room's grid size, block kinds, key rows and columns, and its left-wall
 * contour widths.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Authored, sealed room collision inside the unchanged Intro projection.
/// </summary>
internal static partial class IntroMotherBrainCollisionDefinitions
{
    internal const int Columns = 16;
    internal const int RoomRows = 16;
    internal const PlainTerrainBlock Solid = PlainTerrainBlock.Solid;
    /// <summary>
    /// Block writes the row-8 platform tops as Slope, so this alias is that same kind.
    /// </summary>
    internal const PlainTerrainBlock PlatformTop = PlainTerrainBlock.Slope;
    internal const PlainTerrainBlock Empty = PlainTerrainBlock.Air;

    internal const int CeilingRow = 1;
    internal const int FloorRow = 13;
    internal const int FormationTipRow = 2;
    internal const int CentralColumn = 9;
    internal const int PlatformRow = 8;
    internal const int RightPlatformColumn = 12;

    /// <summary>
    /// Block reads entry row - 2 for rows 2 to 12, so this list needs at least eleven entries, with
    /// entry 0 being the width at row 2.
    /// </summary>
    internal static ImmutableArray<int> LeftContourWidths { get; } = ImmutableCollectionsMarshal.AsImmutableArray(
        new List<int> { 6, 6, 5, 6 }
            .Concat(DefinitionRun.Repeated(4, 3)).Concat(new[] { 6 })
            .Concat(DefinitionRun.Repeated(7, 3)).ToArray());
}
