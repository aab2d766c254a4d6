/*
 * Names four impact-flair sprites in the HitBurst group by string key and gathers them into All,
 * in declaration order.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The installed on-impact flairs.
/// </summary>
[StateGraphCatalog]
public static partial class HitBurstSpriteDefinitions
{
	public static ProjectileSpriteId Tight { get; } =
		new(ProjectileSpriteGroup.HitBurst, "Tight");

	public static ProjectileSpriteId Opening { get; } =
		new(ProjectileSpriteGroup.HitBurst, "Opening");

	public static ProjectileSpriteId Wide { get; } =
		new(ProjectileSpriteGroup.HitBurst, "Wide");

	/// <summary>
	/// All's initializer reads these four properties, and static initializers run in text order, so
	/// these must stay above it or All would hold unset values.
	/// </summary>
	public static ProjectileSpriteId Scattered { get; } =
		new(ProjectileSpriteGroup.HitBurst, "Scattered");

	/// <summary>Every impact flair.</summary>
	public static IReadOnlyList<ProjectileSpriteId> All { get; } =
		[Tight, Opening, Wide, Scattered];
}
