/*
 * Wraps a list of picture grids so that two wrappers compare equal when their grids match element
 * by element, in the same order.
 */
using System;
using System.Collections.Immutable;
using System.Linq;

using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

internal sealed class PictureGridTables(
	ImmutableArray<PictureGrid> grids
) : IEquatable<PictureGridTables>
{
	public ImmutableArray<PictureGrid> Grids { get; } = grids;

	public bool Equals(PictureGridTables? other) =>
		other is not null && Grids.SequenceEqual(other.Grids);

	public override bool Equals(object? obj) => Equals(obj as PictureGridTables);

	public override int GetHashCode()
	{
		HashCode hash = new();
		// Folds each grid in order, matching the order-sensitive SequenceEqual so that equal
		// instances hash alike.
		foreach (PictureGrid grid in Grids)
			hash.Add(grid);
		return hash.ToHashCode();
	}
}
