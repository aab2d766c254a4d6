using System.Collections.Frozen;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class ProjectileTrailSourceDefinitions
{
	/// <summary>
	/// Bank-relative start of each trail program. Address adds beat sizes from here, and the
	/// extractor ORs in MovementBank.
	/// </summary>
	internal static readonly FrozenDictionary<ProjectileTrailSegment, ushort> Starts =
		new Dictionary<ProjectileTrailSegment, ushort>
		{
			[ProjectileTrailSegment.NormalBeam] = 0xB4C9,
			[ProjectileTrailSegment.MissileBeam] = 0xB4CB,
			[ProjectileTrailSegment.ShortBeam] = 0xB52D,
			[ProjectileTrailSegment.LongBeam] = 0xB58F,
			[ProjectileTrailSegment.IceBeam] = 0xB5A1
		}.ToFrozenDictionary();
}
