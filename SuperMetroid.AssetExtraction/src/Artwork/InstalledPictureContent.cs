/*
 * Treats a rectangle of an image sheet as a value, so equality and hash follow the pixels it
 * covers rather than where it sits. The constructor checks that the rectangle fits the sheet and
 * hashes it once. Equals compares row by row, and Row slices the sheet's flat row-major pixel
 * array.
 */
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>The content of a <see cref="FrameRectangle"/> of an <see cref="InstalledImagePlanes"/> sheet.</summary>
internal sealed partial class InstalledPictureContent : IEquatable<InstalledPictureContent>, IStateGraphNode
{
	private readonly InstalledImagePlanes image;
	private readonly int hash;

	internal InstalledPictureContent(InstalledImagePlanes image, FrameRectangle rectangle)
	{
		Ensure.NotNull(image.Planes);
		if (!rectangle.LiesInside(image.Size))
			throw new InvalidDataException($"Frame rectangle {rectangle} reaches outside its {image.Size.X}x{image.Size.Y} sheet.");
		this.image = image;
		Rectangle = rectangle;

		// Size goes in first, so a 2x4 and a 4x2 rectangle holding the same eight pixels hash
		// apart.
		var code = new HashCode();
		code.Add(rectangle.Size);
		for (var row = 0; row < rectangle.Size.Y; row += 1)
			code.AddBytes(MemoryMarshal.AsBytes(Row(row)));
		hash = code.ToHashCode();
	}

	/// <summary>The rectangle of the sheet that holds the content.</summary>
	internal FrameRectangle Rectangle { get; }

	/// <summary>True when no pixel of the rectangle shows.</summary>
	internal bool IsClear => image.ShowsNoPixel(Rectangle);

	internal PictureMap<int> RecolourRegions => PictureMap<int>.Within(image.Planes.RecolourRegions, image.Size, Rectangle);
	internal PictureMap<bool> Blending => PictureMap<bool>.Within(image.Planes.Blending, image.Size, Rectangle);

	/// <summary>Copies the rectangle's content into <paramref name="target"/> at <paramref name="corner"/>.</summary>
	internal void CopyPixelsTo(InstalledImagePlanes target, Position16<ImagePixels> corner)
		=> image.CopyPixelsTo(Rectangle, target, corner);

	/// <summary>
	/// With a 256-pixel-wide sheet, corner (16,8) and row 2, the span starts at (8+2)*256+16 = 2576
	/// and runs Size.X pixels.
	/// </summary>
	private Span<RgbaPixel> Row(int row) => image.Planes.Pixels.AsSpan((Rectangle.Corner.Y + row) * image.Size.X + Rectangle.Corner.X, Rectangle.Size.X);

	public bool Equals(InstalledPictureContent? other)
	{
		// Matching sizes ensure each row pair has equal length before SequenceEqual compares them.
		if (other is null || other.Rectangle.Size != Rectangle.Size) return false;
		if (ReferenceEquals(other, this)) return true;
		for (var row = 0; row < Rectangle.Size.Y; row += 1)
			if (!Row(row).SequenceEqual(other.Row(row))) return false;
		return true;
	}

	public override bool Equals(object? obj) => obj is InstalledPictureContent other && Equals(other);
	/// <summary>
	/// Computed once in the constructor, so it agrees with Equals without rereading the pixels.
	/// </summary>
	public override int GetHashCode() => hash;
}
