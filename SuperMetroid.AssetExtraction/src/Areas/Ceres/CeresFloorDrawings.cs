/*
 * Turns each Ceres floor actor frame's tile runs into a map from cell to tile on a 128-column
 * tilemap. Pictures cuts a bounding-box picture for every frame, filling the cells a frame leaves
 * alone from the base map, and rejects frames that share a corner but write different cells.
 * Resting finds which frame the base map already shows for each actor. Covered lists a frame's
 * rectangle.
 */
namespace SuperMetroid.AssetExtraction.Areas.Ceres;

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.AssetExtraction.Artwork;
using System.IO;

internal static partial class CeresFloorDrawings {
	/// <summary>
	/// This order sets the order of the output picture list and decides which frame Resting picks
	/// when several frames match one actor.
	/// </summary>
	static readonly IReadOnlyList<CeresFloorActorPicture> FrameOrder = [
		CeresFloorActorPicture.ElevatorLight,
		CeresFloorActorPicture.ElevatorDark,
		CeresFloorActorPicture.BabyVertical,
		CeresFloorActorPicture.BabyRound,
		CeresFloorActorPicture.BabyHorizontal,
		CeresFloorActorPicture.WingsRaised,
		CeresFloorActorPicture.WingsLowered
	];
	internal static Dictionary<int, int> Cells(CeresFloorActorPicture frame) {
		if (!CeresFloorDrawingDefinitions.Frames.TryGetValue(frame, out IReadOnlyList<CeresFloorRunDefinition>? runs))
			throw new InvalidDataException($"Unknown Ceres floor animation frame {frame}.");
		Dictionary<int, int> visible = new();
		foreach ((int column, int row, IReadOnlyList<CeresFloorAtlasRun> atlasRuns) in runs) {
			// Tilemap rows are 128 cells wide, so column 3 on row 2 is cell 259.
			int cell = row * 128 + column;
			// The cell counter keeps advancing across all atlas runs of one definition, so the
			// runs sit end to end on the row. For example, FirstTile 0x40, Step 2 and Length 3
			// from cell 259 write 0x40, 0x42 and 0x44 into cells 259 to 261. A later write to the
			// same cell replaces an earlier one.
			foreach (CeresFloorAtlasRun run in atlasRuns)
			for (int offset = 0; offset < run.Length; offset++) visible[cell++] = run.FirstTile + run.Step * offset;
		}
		return visible;
	}
	internal static IReadOnlyList<FloorSheetComposer.FloorPicture> Pictures(ReadOnlySpan<byte> map, byte[] tilePixels) {
		List<FloorSheetComposer.FloorPicture> pictures = [];
		foreach (CeresFloorActorPicture frame in FrameOrder) pictures.Add(Picture(frame, map, tilePixels));
		FloorSheetComposer.RequireSeparateParts(pictures);
		// Every ordered pair is checked, including a frame paired with itself, which always
		// passes. Frames anchored at the same left and top must write exactly the same set of
		// cells.
		foreach (CeresFloorActorPicture first in FrameOrder)
		foreach (CeresFloorActorPicture second in FrameOrder) {
			FloorSheetComposer.FloorPicture firstPicture = pictures.Single(picture => picture.Name == RoomFloorSheet.PictureNameOf(first));
			FloorSheetComposer.FloorPicture secondPicture = pictures.Single(picture => picture.Name == RoomFloorSheet.PictureNameOf(second));
			if (firstPicture.Column == secondPicture.Column && firstPicture.Row == secondPicture.Row && !Cells(first).Keys.ToHashSet().SetEquals(Cells(second).Keys))
				throw new InvalidDataException($"Ceres floor frames {first} and {second} draw over one part but write different cells.");
		}
		return pictures;
	}
	internal static IReadOnlyDictionary<CeresFloorActor, CeresFloorActorPicture> Resting(ReadOnlySpan<byte> map) {
		// The span is copied to an array because a span cannot be captured by the lambda below.
		byte[] floor = map.ToArray();
		Dictionary<CeresFloorActor, CeresFloorActorPicture> result = [];
		foreach (CeresFloorActorPicture frame in FrameOrder) {
			CeresFloorActor actor = CeresFloorActors.Of(frame);
			// An actor keeps the first frame whose every cell already matches the map. Actors with
			// no matching frame are left out of the result.
			if (!result.ContainsKey(actor) && Cells(frame).All(pair => floor[pair.Key] == pair.Value)) result.Add(actor, frame);
		}
		return result;
	}
	/// <summary>
	/// Lazily yields every cell of the frame's bounding rectangle, row by row, including cells the
	/// frame does not write. A frame with no cells makes Min throw.
	/// </summary>
	internal static IEnumerable<int> Covered(CeresFloorActorPicture picture) {
		IReadOnlyDictionary<int, int> cells = Cells(picture);
		int left = cells.Keys.Min(cell => cell % 128);
		int right = cells.Keys.Max(cell => cell % 128);
		for (int row = cells.Keys.Min(cell => cell / 128), bottom = cells.Keys.Max(cell => cell / 128); row <= bottom; row++)
		for (int column = left; column <= right; column++) yield return row * 128 + column;
	}
	internal static FloorSheetComposer.FloorPicture Picture(CeresFloorActorPicture frame, ReadOnlySpan<byte> map, byte[] tilePixels) {
		IReadOnlyDictionary<int, int> visible = Cells(frame);
		int left = visible.Keys.Min(cell => cell % 128);
		int right = visible.Keys.Max(cell => cell % 128);
		int top = visible.Keys.Min(cell => cell / 128);
		int bottom = visible.Keys.Max(cell => cell / 128);
		int width = right - left + 1;
		// Indices for the bounding box, stored row-major.
		byte[] indices = new byte[width * (bottom - top + 1)];
		for (int part = 0; part < indices.Length; part++) {
			// For example, with left 3, top 2 and width 4, part 5 falls on row 3, column 4, which
			// is cell 388.
			int mapCell = (top + part / width) * 128 + left + part % width;
			// Frame tiles take priority over the base map. The checked cast makes a tile number
			// above 255 throw instead of wrapping.
			indices[part] = visible.TryGetValue(mapCell, out int actor) ? checked((byte)actor) : map[mapCell];
		}
		return new FloorSheetComposer.FloorPicture(RoomFloorSheet.PictureNameOf(frame), indices, width, left, top, tilePixels);
	}
}
