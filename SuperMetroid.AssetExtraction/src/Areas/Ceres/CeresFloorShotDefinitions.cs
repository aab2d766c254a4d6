/*
 * Cell layout of the Ceres floor shot map: a front view, a rear view, a 24-by-64 station block and
 * then a blank view, 3840 cells in all.
 */
namespace SuperMetroid.AssetExtraction.Areas.Ceres;

internal static partial class CeresFloorShotDefinitions {
	internal const int BlankTile = 0x8C;
	internal const int ViewCells = 768;
	internal const int FrontViewStart = 0;
	internal const int RearViewStart = ViewCells;
	internal const int StationStart = ViewCells * 2;
	internal const int StationCells = 24 * 64;
	internal const int BlankViewStart = StationStart + StationCells;
	internal const int MapCells = BlankViewStart + ViewCells;
	/// <summary>
	/// Half of StationStart is cell 768, which is also where the rear view starts.
	/// </summary>
	internal const int LowerViewFirstCell = StationStart / 2;
}
