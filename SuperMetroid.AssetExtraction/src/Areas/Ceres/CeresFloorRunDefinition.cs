namespace SuperMetroid.AssetExtraction.Areas.Ceres;

using System.Collections.Frozen;
using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// Column and Row place the first tile; Tiles runs follow on consecutive cells.
/// </summary>
internal readonly partial record struct CeresFloorRunDefinition(int Column, int Row, IReadOnlyList<CeresFloorAtlasRun> Tiles);
