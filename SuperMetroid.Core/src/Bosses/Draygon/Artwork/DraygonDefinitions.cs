/*
 * Defines fixed artwork data for Draygon. One part is a set of 32 enemy frame ids: 16 for each
 * facing, made up of four limp-arm frames, four jaw frames and eight eye frames. The other part is
 * a group of named picture shades. Each shade is built from a string key, and the health shades
 * also take their key from a band.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Draygon.Artwork;


internal static partial class DraygonBodyLayerFrameDefinitions
{
	/// <summary>
	/// The set only answers membership, and the order of entries carries no meaning. An id listed
	/// twice would be stored once.
	/// </summary>
	internal static IReadOnlySet<EnemyFrameId> Frames { get; } = new HashSet<EnemyFrameId> {
		EnemyFrameId.DraygonLimpArmFacingLeftClawRaised,
		EnemyFrameId.DraygonLimpArmFacingLeftClawDropping,
		EnemyFrameId.DraygonLimpArmFacingLeftClawDropped,
		EnemyFrameId.DraygonLimpArmFacingLeftClawCurled,
		EnemyFrameId.DraygonBodyFacingLeftJawShut,
		EnemyFrameId.DraygonBodyFacingLeftJawParting,
		EnemyFrameId.DraygonBodyFacingLeftJawOpen,
		EnemyFrameId.DraygonBodyFacingLeftJawWide,
		EnemyFrameId.DraygonEyeFacingLeftShut,
		EnemyFrameId.DraygonEyeFacingLeftOpening,
		EnemyFrameId.DraygonEyeFacingLeftHalfOpen,
		EnemyFrameId.DraygonEyeFacingLeftWide,
		EnemyFrameId.DraygonEyeFacingLeftOpen,
		EnemyFrameId.DraygonEyeFacingLeftBloodshot,
		EnemyFrameId.DraygonEyeFacingLeftNarrowing,
		EnemyFrameId.DraygonEyeFacingLeftClosing,
		EnemyFrameId.DraygonLimpArmFacingRightClawRaised,
		EnemyFrameId.DraygonLimpArmFacingRightClawDropping,
		EnemyFrameId.DraygonLimpArmFacingRightClawDropped,
		EnemyFrameId.DraygonLimpArmFacingRightClawCurled,
		EnemyFrameId.DraygonBodyFacingRightJawShut,
		EnemyFrameId.DraygonBodyFacingRightJawParting,
		EnemyFrameId.DraygonBodyFacingRightJawOpen,
		EnemyFrameId.DraygonBodyFacingRightJawWide,
		EnemyFrameId.DraygonEyeFacingRightShut,
		EnemyFrameId.DraygonEyeFacingRightOpening,
		EnemyFrameId.DraygonEyeFacingRightHalfOpen,
		EnemyFrameId.DraygonEyeFacingRightWide,
		EnemyFrameId.DraygonEyeFacingRightOpen,
		EnemyFrameId.DraygonEyeFacingRightBloodshot,
		EnemyFrameId.DraygonEyeFacingRightNarrowing,
		EnemyFrameId.DraygonEyeFacingRightClosing };
}

public static partial class DraygonShades
{
	/// <summary>
	/// Each property initializer runs once, so repeated reads return the same shade instance.
	/// </summary>
	public static PictureShade Intro { get; } = new("draygon-intro");
	public static PictureShade Body { get; } = new("draygon-body");
	public static PictureShade BodyWhite { get; } = new("draygon-body-white");
	public static PictureShade Sprite { get; } = new("draygon-sprite");
	public static PictureShade SpriteWhite { get; } = new("draygon-sprite-white");

	/// <summary>
	/// A new shade is built on every call, and its key is the prefix followed by the band's Key, so
	/// a band with Key "low" yields "draygon-health-low".
	/// </summary>
	public static PictureShade Health(DraygonHealthBand band)
		=> new("draygon-health-" + Ensure.NotNull(band).Key);
}
