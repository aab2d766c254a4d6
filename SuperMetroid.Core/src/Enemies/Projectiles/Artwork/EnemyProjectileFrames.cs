namespace SuperMetroid.Core.Enemies.Projectiles.Artwork;

/// <summary>
/// Describes reusable projectile frame groupings.
/// </summary>
internal static partial class EnemyProjectileFrames
{
	/// <summary>
	/// Extension block giving every EnemyProjectileFrameId an IsRoomPicture property backed by the
	/// room-picture set.
	/// </summary>
	extension(EnemyProjectileFrameId frame)
	{
		/// <summary>
		/// Gets a value indicating whether the frame is part of the room-picture artwork set.
		/// </summary>
		internal bool IsRoomPicture
			=> EnemyProjectileRoomPictureDefinitions.RoomPictures.Contains(frame);
	}
}
