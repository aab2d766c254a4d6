using System;
using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Assets;

/// <summary>Which pixels of a picture rectangle hide what lies beneath them.</summary>
public sealed partial class HiddenPicturePixels : IStateGraphNode
{
	private readonly ImmutableArray<bool> hidden;

	/// <summary>Creates a rectangle's hidden flags, read row-major.</summary>
	/// <param name="size">The rectangle's size.</param>
	/// <param name="hidden">Each pixel's hidden flag, in row-major order.</param>
	public HiddenPicturePixels(Extent16<ImagePixels> size, ImmutableArray<bool> hidden)
	{
		// There must be exactly one flag per pixel; a 16 by 8 rectangle needs 128 flags.
		Ensure.LengthEqual(hidden.AsSpan(), size.Area);
		Size = size;
		this.hidden = hidden;
	}

	/// <summary>Gets the rectangle's size.</summary>
	public Extent16<ImagePixels> Size { get; }

	/// <summary>Whether a pixel hides what lies beneath it.</summary>
	/// <param name="pixel">The pixel, in the rectangle's coordinates.</param>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="pixel" /> lies outside the rectangle.</exception>
	public bool Hides(Position16<ImagePixels> pixel)
	{
		// Without this check, an out-of-range coordinate could still produce an index inside the
		// array and silently read another pixel's flag.
		if (!Size.Contains(pixel))
		{
			throw new ArgumentOutOfRangeException(nameof(pixel), pixel, $"The pixel lies outside the {Size.X} by {Size.Y} picture.");
		}

		return hidden[Size.RowMajorIndex(pixel)];
	}
}
