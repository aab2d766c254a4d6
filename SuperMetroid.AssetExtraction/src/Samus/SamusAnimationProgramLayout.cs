using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// How the cartridge lays Samus's animations out back to back: the animations written
/// down without a pose, and one program behind each pose's pointer. It checks that the
/// layout fills the set of animations without a collision. It does not read a single
/// delay: those are the ones <see cref="SamusAnimationDelays"/> reads.
/// </summary>
internal static partial class SamusAnimationProgramLayout
{
	/// <summary>The animation behind one start address, with that start address.</summary>
	/// <param name="Program">The animation whose program starts there.</param>
	/// <param name="Start">The cartridge address where that program's first words start.</param>
	internal readonly record struct LaidOutProgram(SamusPoseAnimation Program, int Start);

	/// <summary>
	/// Each record's animation, in record order: a pose's own program for the records
	/// that name a pose, and for the others the animation the record holds without a
	/// pose, where it holds one.
	/// </summary>
	internal static IEnumerable<RecordAnimation> RecordAnimations()
	{
		// Records that neither name a pose nor hold an animation yield nothing, so numbers can
		// skip.
		for (int number = 0; number < 253; number++)
		{
			if (SamusPoseNumbering.NamesPose(number))
				yield return new RecordAnimation(number, SamusAnimationDelays.AnimationForPose(SamusPoseNumbering.FromNumber(number)));
			else if (SamusPoseNumbering.AnimationWithoutPose(number) is { } standalone)
				yield return new RecordAnimation(number, SamusAnimationDelays.AnimationNamed(standalone));
		}
	}

	/// <summary>
	/// Where each animation in the set starts, in order of where its program starts, read
	/// out of the cartridge. Two records of one animation read the same address and have
	/// to agree, no two animations may start at the same place, and every animation in
	/// the set has to be laid out.
	/// </summary>
	/// <param name="cartridge">The cartridge the game is read out of.</param>
	/// <returns>The layout, in address order.</returns>
	internal static LaidOutProgram[] Read(IImportCartridgeSource cartridge)
	{
		var starts = new Dictionary<SamusPoseAnimation, int>();
		foreach ((int number, SamusPoseAnimation animation) in RecordAnimations())
		{
			// Records are two-byte words back to back from 0x91B010, so record 3 reads the word at
			// 0x91B016.
			int start = CartridgeWordReads.ReadCartridgeWord(cartridge, 0x91B010 + number * 2);
			if (starts.TryGetValue(animation, out int earlier))
			{
				if (earlier != start)
					throw new InvalidDataException($"Record {number}'s {animation.Name} animation starts at {start}, but another record of the same animation starts at {earlier}.");
				// The first record of an animation keeps its address; later records of it only
				// have to match.
				continue;
			}
			starts.Add(animation, start);
		}

		// Each animation holds one start by now, so a smaller distinct count means two different
		// animations share a start.
		if (starts.Values.Distinct().Count() != starts.Count)
			throw new InvalidDataException("Two Samus animation programs start at the same place.");
		// Equal counts together with every defined animation being present mean the set read is
		// exactly the defined set, with no extra animation.
		if (starts.Count != SamusAnimationDelayDefinitions.All.Count || SamusAnimationDelayDefinitions.All.Any(animation => !starts.ContainsKey(animation)))
			throw new InvalidDataException($"The cartridge lays out {starts.Count} of Samus's {SamusAnimationDelayDefinitions.All.Count} animations, not each of them.");

		// Starts are distinct by now, so this order has no ties.
		return starts
			.OrderBy(pair => pair.Value)
			.Select(pair => new LaidOutProgram(pair.Key, pair.Value))
			.ToArray();
	}

	/// <summary>One record's animation and the record it is.</summary>
	/// <param name="Number">The record's number.</param>
	/// <param name="Animation">The animation the record animates.</param>
	internal readonly record struct RecordAnimation(int Number, SamusPoseAnimation Animation);
}
