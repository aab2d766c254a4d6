using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// What one installation has already written. A second frame showing the same pixels
/// names the first copy instead of writing it again.
/// </summary>
/// <remarks>
/// There is one registry per installation. It holds each picture together with the sheet and the frames it
/// was written for. Equality is by pixels.
/// </remarks>
internal sealed partial class SheetPictureRegistry : IStateGraphNode
{
	/// <summary>
	/// Keyed by picture content; the first writer's entry is never replaced.
	/// </summary>
	private readonly Dictionary<InstalledPictureContent, WrittenPicture> written = [];

	/// <summary>
	/// Records a picture this installation wrote, and fails on one it already wrote. Anything that can
	/// arrive twice must have been matched first. <paramref name="frames"/> lists the frames the sheet shows
	/// the picture with. The failure names both copies' lists.
	/// </summary>
	internal void Admit(InstalledPictureContent picture, string sheet, string frames)
	{
		Ensure.NotNull(picture, nameof(picture));
		ArgumentException.ThrowIfNullOrWhiteSpace(sheet);

		// Built before the lookup so a failure can report the incoming sheet, frames and rectangle
		// beside the stored ones.
		WrittenPicture incoming = new(sheet, frames, picture.Rectangle);

		// TryAdd leaves the first entry in place when the picture is already present, so the
		// lookup below returns the earlier copy's sheet and frames.
		if (written.TryAdd(picture, incoming))
		{ return; }

		WrittenPicture earlier = written[picture];

		throw new InvalidDataException(
			$"Sheet {incoming.Sheet} shows frame(s) [{incoming.Frames}] at {incoming.Rectangle}, the same pixels, "
			+ $"pixel for pixel, as frame(s) [{earlier.Frames}] of sheet {earlier.Sheet} at {earlier.Rectangle}, "
			+ "and both were written to the picture store. A picture is written once per installation "
			+ "(#1635, #1644): every frame showing its pixels must name the first copy, with the maps it shows it with.");
	}

	/// <summary>What one written copy was, and what it was written for.</summary>
	private sealed partial record WrittenPicture(string Sheet, string Frames, FrameRectangle Rectangle) : IStateGraphNode;
}
