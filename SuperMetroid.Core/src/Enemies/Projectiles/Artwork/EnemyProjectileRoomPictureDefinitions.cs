/*
 * Holds the enemy projectile frames whose artwork is baked into room pictures, as a set that the
 * IsRoomPicture extension on EnemyProjectileFrameId checks each frame against.
 */
namespace SuperMetroid.Core.Enemies.Projectiles.Artwork;

/// <summary>
/// Describes artwork shared by enemy projectiles that are baked into room pictures.
/// </summary>
internal static partial class EnemyProjectileRoomPictureDefinitions
{
	/// <summary>
	/// Built once when the class is first used; lookups are hashed, so entry order has no effect
	/// and a repeated entry would be stored once. Any frame not listed here makes IsRoomPicture
	/// return false.
	/// </summary>
	internal static readonly HashSet<EnemyProjectileFrameId> RoomPictures =
	[
		EnemyProjectileFrameId.KagoBugSpark,
		EnemyProjectileFrameId.KagoBugFlareBall,
		EnemyProjectileFrameId.KagoBugFlareRingCored,
		EnemyProjectileFrameId.KagoBugFlareRing,
		EnemyProjectileFrameId.KagoBugFlareRingFading,
		EnemyProjectileFrameId.KraidRockSpark,
		EnemyProjectileFrameId.KraidRockFlareBall,
		EnemyProjectileFrameId.KraidRockFlareRingCored,
		EnemyProjectileFrameId.KraidRockFlareRing,
		EnemyProjectileFrameId.KraidRockFlareRingFading,
		EnemyProjectileFrameId.MotherBrainBlueRingFireballSmall,
		EnemyProjectileFrameId.MotherBrainBlueRingFireballLarge,
		EnemyProjectileFrameId.MotherBrainBlueRingFlamingRing,
		EnemyProjectileFrameId.MotherBrainBlueRingFireballHuge,
		EnemyProjectileFrameId.MotherBrainBlueRingWideRing,
		EnemyProjectileFrameId.MotherBrainBlueRingWideRingFading,
		EnemyProjectileFrameId.MotherBrainTurretBulletFireCloud,
		EnemyProjectileFrameId.MotherBrainTurretBulletFireCloudSpreading,
		EnemyProjectileFrameId.MotherBrainTurretBulletFireCloudBreaking,
		EnemyProjectileFrameId.MotherBrainTurretBulletFireCloudEmbers,
		EnemyProjectileFrameId.MotherBrainTurretBulletSpeck,
	];
}
