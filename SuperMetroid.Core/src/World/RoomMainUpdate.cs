/*
 * Carries the room, background scroll, player, display and timing values that a room update reads
 * in one step. Every property is required and init-only, so callers set them all at creation, and
 * changes come only through with-expression copies.
 */
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial record RoomMainUpdate
{
	public required RoomScope Room { get; init; }
	public required BackgroundScrollState BackgroundScroll { get; init; }
	public required int RandomNumber { get; init; }
	public required EscapeRoomEffects Escape { get; init; }
	public required SamusFrameState Player { get; init; }
	public required int FrameCounter { get; init; }
	public required bool TimeIsFrozen { get; init; }
	public required GameplayDisplayState Display { get; init; }
	public required bool AllowCeresElevatorDeparture { get; init; }
}
