/*
 * Start addresses of the five trail programs. ProjectileTrailSources.Start looks them up, and
 * Address walks forward from them beat by beat.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class ProjectileTrailSourceDefinitions
{
	internal static readonly FrozenDictionary<ProjectileTrailSegment, ushort> Starts =
		new Dictionary<ProjectileTrailSegment, ushort>
		{
			[ProjectileTrailSegment.EndsWithoutSparkle] = 0xB4C9,
			[ProjectileTrailSegment.LeftIce] = 0xB4CB,
			[ProjectileTrailSegment.RightIce] = 0xB52D,
			[ProjectileTrailSegment.Wave] = 0xB58F,
			[ProjectileTrailSegment.Missile] = 0xB5A1
		}.ToFrozenDictionary();
}
