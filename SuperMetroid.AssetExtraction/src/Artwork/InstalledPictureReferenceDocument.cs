using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>One reference an installed picture makes to an art page.</summary>
public sealed partial record InstalledPictureReferenceDocument
{
	/// <summary>Which picture makes the reference.</summary>
	public required string Tag { get; init; }

	/// <summary>The art page the rows are taken from.</summary>
	public required int Page { get; init; }

	/// <summary>Where on the page the rows are taken from.</summary>
	public required Position16<ImagePixels> Corner { get; init; }

	/// <summary>The rows' extent. A repeating reference tiles the frame's area with rectangles of this size.</summary>
	public required Extent16<ImagePixels> Size { get; init; }

	/// <summary>The rectangle's corner, relative to the frame's.</summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
	public Offset16<ImagePixels> Offset { get; init; }

	/// <summary>The recolour region map, if any.</summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	public string? RecolourRegionMap { get; init; }

	/// <summary>The blend map, if any.</summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	public string? BlendMap { get; init; }

	/// <summary>Whether the reference tiles the frame's area rather than being placed once.</summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
	public bool Repeats { get; init; }

	/// <summary>The rectangles the reference paints inside a frame: one placed at the frame's corner, or -- per
	/// <see cref="Repeats"/> -- the frame's area tiled in the reference's extent, every tile whole.</summary>
	internal IEnumerable<FrameRectangle> PlacesIn(FrameRectangle frame)
	{
		if (!Repeats)
		{
			yield return PlacedIn(frame.Corner);
			yield break;
		}
		// Tiles start at the frame's corner and ignore Offset. Each tile is a full Size, so a
		// 40-wide frame with 16-wide tiles gives x = 0, 16, 32, and the last tile reaches 8 past
		// the edge. Size must be positive on both axes, or these loops never advance.
		for (var y = 0; y < frame.Size.Y; y += Size.Y)
			for (var x = 0; x < frame.Size.X; x += Size.X)
				yield return new FrameRectangle(Position16<ImagePixels>.Of(frame.Corner.X + x, frame.Corner.Y + y), Size);
	}

	/// <summary>Whether the reference's extent tiles a frame of that size with no part left over.</summary>
	internal bool TilesExactly(Extent16<ImagePixels> frameSize)
		=> Offset == default && Size.X > 0 && Size.Y > 0 && frameSize.X % Size.X == 0 && frameSize.Y % Size.Y == 0;

	/// <summary>
	/// This is the source rectangle on the art page; PlacedIn gives where it lands in the frame.
	/// </summary>
	internal FrameRectangle OnPage() => new(Corner, Size);

	/// <summary>
	/// For example, frame corner (32, 64) with offset (-4, 8) gives (28, 72).
	/// </summary>
	internal FrameRectangle PlacedIn(Position16<ImagePixels> frameCorner)
		=> new(Position16<ImagePixels>.Of(frameCorner.X + Offset.X, frameCorner.Y + Offset.Y), Size);

	/// <summary>Whether the rectangle, placed as it sits, lies inside a frame of that size.</summary>
	internal bool LiesInside(Extent16<ImagePixels> frameSize)
		=> Offset.X >= 0 && Offset.Y >= 0 && new FrameRectangle(Position16<ImagePixels>.Of(Offset.X, Offset.Y), Size).LiesInside(frameSize);
}
