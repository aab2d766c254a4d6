/*
 * Output document: a format version plus each trail frame's appearance, keyed by frame name.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record ProjectileTrailDocument
{
	public required int Version { get; init; }

	public required Dictionary<string, ProjectileTrailAppearance> Frames { get; init; }
}
