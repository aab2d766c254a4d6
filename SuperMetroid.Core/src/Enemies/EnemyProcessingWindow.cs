using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

// Decides, each frame, which enemies the engine works: those inside a window around the camera,
// frozen ones, those processed off-screen, or all of them when asked. Deleted enemies are unbound
// from their place. Separately, the worked enemies that don't ignore Samus are the interactive ones.
internal sealed partial class EnemyProcessingWindow : IStateGraphNode {
	/// <summary>
	/// Example, with LiesBefore's ordering: camera at (512, 100) and radius 16 give X from 496 to
	/// 784 and Y from 92 to 348.
	/// </summary>
	private const int ProcessingWindowAboveView = 8;
	private const int ProcessingWindowWidth = 256;
	private const int ProcessingWindowHeight = 256;

	private readonly EnemyFrameContext _frameContext;
	private readonly EnemyPlaces _places;
	private readonly List<RoomEnemyOccupant> _activeEnemies = [], _interactiveEnemies = [];

	// The enemies the engine works this frame, and those it works for Samus's sake.
	internal IReadOnlyList<RoomEnemyOccupant> ActiveEnemies => this._activeEnemies;
	internal IReadOnlyList<RoomEnemyOccupant> InteractiveEnemies => this._interactiveEnemies;

	internal EnemyProcessingWindow(EnemyFrameContext frameContext, EnemyPlaces places) {
		this._frameContext = frameContext;
		this._places = places;
	}

	internal void DetermineWhichEnemiesToProcess(Position16<RoomPixels> camera) {
		// Both lists are rebuilt from scratch every frame. Anyone holding ActiveEnemies or
		// InteractiveEnemies sees the new contents, since the same lists are reused.
		this._activeEnemies.Clear();
		this._interactiveEnemies.Clear();

		foreach (var place in this._places.InUpdateOrder) {
			// A place without an occupant is left alone.
			if (place.Occupant is not { } occupant)
				continue;
			// Deleted enemies are unbound from their place.
			if (place.Presence.HasAny(EnemyPresence.Deleted)) {
				place.Unbind();
				continue;
			}
			// Any one reason is enough. The window test runs only when none of the flags applies.
			if (this._frameContext.ProcessAllEnemies || place.Processing.HasAny(EnemyProcessing.OffScreen) ||
					place.IsFrozen || IsWithinProcessingWindow(place, camera)) {
				this._activeEnemies.Add(occupant);
				// Interactive enemies are always a subset of the active ones, kept in update
				// order.
				if (!place.Contact.HasAny(EnemyContact.IgnoresSamus))
					this._interactiveEnemies.Add(occupant);
			}
		}
	}

	// Near enough to the camera to be worked: horizontally the view widened by the enemy's radius,
	// vertically a window starting 8 pixels above the camera.
	internal static bool IsWithinProcessingWindow(RoomEnemyPlace place, Position16<RoomPixels> camera) =>
		!CameraPastRoomEdge.LiesBefore(place.Radius.X + place.Position.X.Whole, camera.X) &&
				!CameraPastRoomEdge.LiesBefore(place.Radius.X + camera.X + ProcessingWindowWidth, place.Position.X.Whole) &&
				!CameraPastRoomEdge.LiesBefore(place.Position.Y.Whole + ProcessingWindowAboveView, camera.Y) &&
				!CameraPastRoomEdge.LiesBefore(camera.Y + ProcessingWindowHeight - ProcessingWindowAboveView, place.Position.Y.Whole);

	// Separate from the processing window: whether the enemy's centre lies in view.
	internal static bool EnemyCenterIsOnScreen(RoomEnemyPlace place, Position16<RoomPixels> camera) =>
		EnemyView.Contains(place.Position.Whole, camera);

	// Off-screen horizontally: before the room, or with its edge outside the view widened by the
	// enemy's radius. Like the processing window but without the vertical part.
	internal static bool EnemyIsHorizontallyOffScreen(RoomEnemyPlace place, int cameraX) {
		// Places before the room count as off-screen before any camera arithmetic.
		if (OffRoomPlaces.LiesBeforeRoom(place.Position.X.Whole))
			return true;
		var low = CameraPastRoomEdge.FromCamera(place.Position.X.Whole + place.Radius.X, cameraX);
		// A negative distance is off-screen without the width comparison.
		return low < 0 || !CameraPastRoomEdge.LiesBefore(low, ProcessingWindowWidth + place.Radius.X);
	}
}
