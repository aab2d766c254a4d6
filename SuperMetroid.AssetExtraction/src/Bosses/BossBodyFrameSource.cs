/*
 * Describes one boss body frame as named cells keyed by cell index, plus the artwork frames it
 * selected, its dissolve and its picture shift. Written builds the cells and leaves the other
 * parts to init.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>One frame's source: its cells, the frames it selected, and how it dissolves.</summary>
internal sealed partial record BossBodyFrameSource(string Name, SortedDictionary<int, BackgroundTile> Cells)
{
	/// <summary>
	/// Defaults to an empty dictionary, so it is never null unless an initializer sets it so.
	/// </summary>
	internal IReadOnlyDictionary<ArtworkAnimation, ArtworkFrame> Selected { get; init; } = new Dictionary<ArtworkAnimation, ArtworkFrame>();

	internal PictureDissolve Dissolve { get; init; }

	internal Offset16<BackgroundPixels> PictureShift { get; init; }

	internal static BossBodyFrameSource Written(string name, int firstCell, ReadOnlySpan<BackgroundTile> tiles)
	{
		var cells = new SortedDictionary<int, BackgroundTile>();
		for (var index = 0; index < tiles.Length; index++)
		{
			// Tiles take consecutive indices: firstCell 10 with three tiles gives keys 10, 11 and
			// 12, kept in ascending order.
			cells[firstCell + index] = tiles[index];
		}

		return new BossBodyFrameSource(name, cells);
	}
}
