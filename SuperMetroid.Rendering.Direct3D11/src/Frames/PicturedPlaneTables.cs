using System;
using System.Collections.Immutable;
using System.Linq;

using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

// ImmutableArray comparisons are reference-based; these adapters supply the
// value equality used by the renderer's layer records.
internal sealed class PicturedPlaneTables(
	ImmutableArray<PicturedPlane> planes
) : IEquatable<PicturedPlaneTables>
{
	public ImmutableArray<PicturedPlane> Planes { get; } = planes;

	/// <summary>
	/// Equal when both hold equal planes in the same order.
	/// </summary>
	public bool Equals(PicturedPlaneTables? other) =>
		other is not null && Planes.SequenceEqual(other.Planes);

	public override bool Equals(object? obj) => Equals(obj as PicturedPlaneTables);

	/// <summary>
	/// Hashes every plane in order, matching Equals, so equal tables hash alike.
	/// </summary>
	public override int GetHashCode()
	{
		HashCode hash = new();
		foreach (PicturedPlane plane in Planes)
			hash.Add(plane);
		return hash.ToHashCode();
	}
}
