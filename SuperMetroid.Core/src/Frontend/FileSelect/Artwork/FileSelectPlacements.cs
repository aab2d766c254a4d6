/*
 * Immutable file-select layout: per-slot field documents, screen-pixel offsets keyed by slot,
 * border, menu item or yes/no choice, plane-pixel positions, and two frame counts, each required
 * at initialization.
 */
namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

internal sealed partial record FileSelectPlacements : IStateGraphNode
{
	public required IReadOnlyDictionary<SaveSlot, FileSelectSlotFieldDocument> MainSlots { get; init; }

	public required IReadOnlyDictionary<SaveSlot, FileSelectSlotFieldDocument> DataSlots { get; init; }

	public required IReadOnlyDictionary<FileSelectBorder, Offset16<ScreenPixels>> BorderAnchors { get; init; }

	/// <summary>
	/// Main and data menus keep separate cursor tables, so one item may sit at different offsets in
	/// each.
	/// </summary>
	public required IReadOnlyDictionary<FileSelectItem, Offset16<ScreenPixels>> MainCursorAnchors { get; init; }

	public required IReadOnlyDictionary<FileSelectItem, Offset16<ScreenPixels>> DataCursorAnchors { get; init; }

	public required IReadOnlyDictionary<YesNoChoice, Offset16<ScreenPixels>> ConfirmationCursorAnchors { get; init; }

	public required IReadOnlyDictionary<SaveSlot, Offset16<ScreenPixels>> HelmetAnchors { get; init; }

	public required IReadOnlyDictionary<FileSelectAnchor, Position16<PlanePixels>> DynamicAnchors { get; init; }

	/// <summary>
	/// Both durations are plain ints with no range check here.
	/// </summary>
	public required int CursorFrameDuration { get; init; }

	public required int HelmetFrameDuration { get; init; }
}
