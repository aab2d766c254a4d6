/*
 * Finds the address of each frame beat in the trail programs. It walks each program's played beats
 * from its start address, adding 4 bytes per frame beat and 2 per other beat. Records builds this
 * once, as (address, frame) pairs from the five programs, sorted by address.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class ProjectileTrailSources
{
	/// <summary>
	/// Declared above Records so it is already set when ReadRecords runs during static
	/// initialisation.
	/// </summary>
	private static readonly IReadOnlyList<ProjectileTrailSegment> TrailSegmentOrder =
	[
		ProjectileTrailSegment.EndsWithoutSparkle,
		ProjectileTrailSegment.LeftIce,
		ProjectileTrailSegment.RightIce,
		ProjectileTrailSegment.Wave,
		ProjectileTrailSegment.Missile
	];

	internal static ushort Start(ProjectileTrailSegment program)
	{
		// A segment with no start entry gives an ArgumentOutOfRangeException, not a
		// KeyNotFoundException.
		if (!ProjectileTrailSourceDefinitions.Starts.ContainsKey(program))
			throw new ArgumentOutOfRangeException(
				nameof(program),
				program,
				"Undefined trail program.");

		return ProjectileTrailSourceDefinitions.Starts[program];
	}

	internal static ushort Address(ProjectileTrailSegment program, int beat)
	{
		IReadOnlyList<AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>> beats =
			ProjectileTrailSparkleAnimations.PlayedBeats(program);

		// A beat equal to Count is accepted and yields the address just past the last beat.
		if (beat < 0 || beat > beats.Count)
			throw new ArgumentOutOfRangeException(
				nameof(beat),
				beat,
				$"Trail program {program} has no beat there.");

		int address = Start(program);

		// Example: with beats [Frame, Cue, Frame] in LeftIce, beat 2 lies at 0xB4CB + 4 + 2 =
		// 0xB4D1.
		for (int previous = 0; previous < beat; previous++)
			address += beats[previous] is AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>.Frame ? 4 : 2;

		// If the walk passes 0xFFFF, the checked cast throws OverflowException rather than
		// wrapping.
		return checked((ushort)address);
	}

	internal static IReadOnlyList<KeyValuePair<ushort, ProjectileTrailFrame>> Records { get; } =
		ReadRecords();

	private static List<KeyValuePair<ushort, ProjectileTrailFrame>> ReadRecords()
	{
		List<KeyValuePair<ushort, ProjectileTrailFrame>> records = new();

		foreach (ProjectileTrailSegment program in TrailSegmentOrder)
		{
			IReadOnlyList<AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>> beats =
				ProjectileTrailSparkleAnimations.PlayedBeats(program);

			for (int beat = 0; beat < beats.Count; beat++)
			{
				if (beats[beat] is not AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>.Frame frame)
					continue;

				records.Add(KeyValuePair.Create(Address(program, beat), frame.Shown));
			}
		}

		// Sorting by address makes a record's index follow its position in the cartridge; OrderBy
		// is stable, so equal addresses keep program order.
		return records.OrderBy(static record => record.Key).ToList();
	}
}
