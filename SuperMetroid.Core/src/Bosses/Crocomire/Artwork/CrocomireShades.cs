using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Crocomire.Artwork;

/// <summary>
/// Stable names for the Crocomire room pictures.
/// </summary>
public static partial class CrocomireShades
{
	/// <summary>Crocomire's body during the fight.</summary>
	public static PictureShade FightBody { get; } = new("crocomire-fight-body");

	/// <summary>Crocomire's body when hurt.</summary>
	public static PictureShade BodyHurt { get; } = new("crocomire-body-hurt");

	/// <summary>The background wall.</summary>
	public static PictureShade Wall { get; } = new("crocomire-wall");

	/// <summary>Crocomire's projectiles.</summary>
	public static PictureShade Projectiles { get; } = new("crocomire-projectiles");

	/// <summary>The skeleton arm.</summary>
	public static PictureShade SkeletonArm { get; } = new("crocomire-skeleton-arm");

	/// <summary>The wall spikes.</summary>
	public static PictureShade WallSpikes { get; } = new("crocomire-wall-spikes");
}
