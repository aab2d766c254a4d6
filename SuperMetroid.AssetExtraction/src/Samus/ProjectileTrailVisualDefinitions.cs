/*
 * Output file name, document format version, and the number of trail records the extractor reads.
 */
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class ProjectileTrailVisualDefinitions
{
	public const string FileName = "projectile-trails.json";
	public const int Version = 2;
	public const int RecordCount = 42;
}
