using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

internal static partial class SheetPacking
{
	private const int MaximumWidth = 1024;

	internal static PackedSheet<TPicture> Pack<TPicture>(
		IReadOnlyList<TPicture> pictures,
		Func<TPicture, Extent16<ImagePixels>> sizeOf,
		string name)
	{
		Ensure.NotNull(pictures, nameof(pictures));
		Ensure.NotNull(sizeOf, nameof(sizeOf));

		// Start at the preferred row width and double it until the pictures fit
		// into an image no taller than 8192 pixels.
		for (int width = MaximumWidth; width <= 8192; width *= 2)
			if (Pack(pictures, sizeOf, width) is { } packed)
				return packed;

		throw new InvalidDataException($"{name} do not fit in a {8192}-pixel square image.");
	}

	/// <summary>
	/// Fills rows left to right, wrapping when the next picture would pass rowWidth; null means the
	/// height would exceed 8192.
	/// </summary>
	private static PackedSheet<TPicture> Pack<TPicture>(
		IReadOnlyList<TPicture> pictures, Func<TPicture, Extent16<ImagePixels>> sizeOf, int rowWidth)
	{
		int contentWidth = 1; // an image has at least one pixel of width
		int cursorX = 0, cursorY = 0;
		int rowHeight = 0;
		List<PackedPicture<TPicture>> packed = new(pictures.Count);

		foreach (TPicture picture in pictures)
		{
			Extent16<ImagePixels> size = sizeOf(picture);
			if (size.X == 0)
			{
				// A picture with no width takes up no room on the sheet.
				packed.Add(new(picture, default));
				continue;
			}

			// A picture wider than the row is still placed alone at a row start, so content can be
			// wider than rowWidth.
			if (cursorX > 0 && cursorX + size.X > rowWidth)
			{
				cursorY += rowHeight;
				cursorX = 0;
				rowHeight = 0;
			}

			if (cursorY + size.Y > 8192)
				return null;

			packed.Add(new(picture, new Position16<ImagePixels>(checked((ushort)cursorX), checked((ushort)cursorY))));
			cursorX += size.X;
			rowHeight = Math.Max(rowHeight, size.Y);
			contentWidth = Math.Max(contentWidth, cursorX);
		}

		// Example: 600x40 then 500x30 at width 1024 wrap to y 40, giving 600 by 70; no pictures
		// give 1 by 1.
		return new(
			new Extent16<ImagePixels>(checked((ushort)contentWidth), checked((ushort)Math.Max(1, cursorY + rowHeight))),
			packed);
	}
}
