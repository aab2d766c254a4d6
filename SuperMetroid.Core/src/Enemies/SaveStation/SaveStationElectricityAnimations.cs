/*
 * Holds the save station electricity animation data. A Cycle segment steps the band by offset and
 * a Deletion segment emits a delete cue. Discharge repeats Cycle and then deletes.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SaveStation;

internal static partial class SaveStationElectricityAnimations
{
	internal static UnpausedAnimationSegments<
			SaveStationElectricitySegment,
			Offset16<RoomPixels>,
			EnemyProjectileCommonCue>
		Segments { get; } = new(
			new Dictionary<
				SaveStationElectricitySegment,
				AnimationBeat<Offset16<RoomPixels>, EnemyProjectileCommonCue>.Unpaused[]>
			{
				// There are eight one-frame beats at y = -32 + place * 8. Place 0 gives -32 and
				// place 7 gives 24, so one cycle takes 8 frames across 56 pixels.
				[SaveStationElectricitySegment.Cycle] = Enumerable.Range(0, 8)
					.Select(place => Show(Offset16<RoomPixels>.Of(0, -32 + (place * 8)), duration: 1))
					.ToArray(),
				[SaveStationElectricitySegment.Deletion] =
				[
					Cue(new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.Delete)),
				],
			});

	/// <summary>
	/// Twenty Cycle plays run 160 one-frame beats before the Deletion segment sends its delete
	/// signal.
	/// </summary>
	internal static Animation<SaveStationElectricitySegment> Discharge { get; } = new(
		[
			Segments.Repeated(SaveStationElectricitySegment.Cycle, plays: 20),
			Segments.Whole(SaveStationElectricitySegment.Deletion),
		],
		AnimationEnd.Holds);

	/// <summary>
	/// A displayed beat that holds the band at the given placement for the given number of frames.
	/// </summary>
	private static AnimationBeat<Offset16<RoomPixels>, EnemyProjectileCommonCue>.Unpaused Show(
		Offset16<RoomPixels> placement,
		int duration)
		=> new AnimationBeat<Offset16<RoomPixels>, EnemyProjectileCommonCue>.Frame(placement, duration);

	private static AnimationBeat<Offset16<RoomPixels>, EnemyProjectileCommonCue>.Unpaused Cue(
		EnemyProjectileCommonCue cue)
		=> new AnimationBeat<Offset16<RoomPixels>, EnemyProjectileCommonCue>.Event(cue);
}
