using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Samus.Grapple;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The pictures a grapple swing is shown in, keyed by swing direction.
/// </summary>
[StateGraph]
public sealed partial class InstalledGrappleSwingFrames
{
	private readonly Dictionary<GrappleSwingDirection, GrappleSwingPicture> pictures;

	internal InstalledGrappleSwingFrames(
		IReadOnlyDictionary<GrappleSwingDirection, GrappleSwingPicture> pictures)
	{
		Ensure.NotNull(pictures, nameof(pictures));

		// Needs exactly 32 entries, with every direction in GrappleSwingDirection.All among them,
		// so Resolve finds a picture for each of those directions.
		if (pictures.Count != 32 ||
			GrappleSwingDirection.All.Any(direction => !pictures.ContainsKey(direction)))
			throw new ArgumentException(
				"Grapple swing frames need a picture for each of 32 swing "
				+ "directions.",
				nameof(pictures));

		// A copy, so later changes to the caller's dictionary never reach this table.
		this.pictures = pictures.ToDictionary(candidate => candidate.Key, candidate => candidate.Value);
	}

	/// <summary>The picture for the given swing direction.</summary>
	public GrappleSwingPicture Resolve(GrappleSwingDirection direction) => pictures[direction];
}
