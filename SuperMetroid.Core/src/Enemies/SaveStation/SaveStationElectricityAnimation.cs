/*
 * Plays one save station electricity band as an enemy projectile animation. It starts at the first
 * segment of the discharge sequence and runs the common projectile cues. Every beat shows the same
 * band frame, and each beat's offset is used unchanged as the placement.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SaveStation;

/// <summary>
/// One save station electricity band: a repeated sweep, then deletion.
/// </summary>
internal sealed partial class SaveStationElectricityAnimation
	: EnemyProjectileTypedAnimation<
		SaveStationElectricitySegment,
		Offset16<RoomPixels>,
		EnemyProjectileCommonCue>,
	IStateGraphNode
{
	/// <summary>
	/// Discharge's first phase is the repeated Cycle segment, so the band begins sweeping right
	/// away.
	/// </summary>
	public SaveStationElectricityAnimation()
		: base(
			startsAt: SaveStationElectricityAnimations.Discharge.Phases[0].Segment,
			animation: SaveStationElectricityAnimations.Discharge,
			cues: EnemyProjectileCueRunners.Common<SaveStationElectricitySegment>())
	{
	}

	/// <summary>
	/// The frame ignores the beat, so only the placement changes from beat to beat.
	/// </summary>
	private protected override EnemyProjectileFrameId Present(Offset16<RoomPixels> frame)
		=> EnemyProjectileFrameId.SaveStationElectricityBand;

	private protected override Offset16<RoomPixels> Placement(Offset16<RoomPixels> frame)
		=> frame;

	private protected override IUnpausedAnimationPlay<
			SaveStationElectricitySegment,
			Offset16<RoomPixels>,
			EnemyProjectileCommonCue>
		Segments
		=> SaveStationElectricityAnimations.Segments;
}
