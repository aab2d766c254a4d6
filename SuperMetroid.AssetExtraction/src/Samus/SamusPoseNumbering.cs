using System.Collections.Frozen;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Utilities.CIL;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Maps the vanilla one-byte number of a pose.</summary>
internal static partial class SamusPoseNumbering
{
	/// <summary>How many animation records the table holds.</summary>
	internal const int RecordCount = 253;

	/// <summary>Names the pose a number names.</summary>
	/// <param name="number">The vanilla number of the pose.</param>
	/// <returns>The pose.</returns>
	internal static SamusPoseId FromNumber(int number)
	{
		// This check runs first so that a negative number never indexes ByNumber.
		if (number < 0 || number > byte.MaxValue)
		{
			throw new ArgumentOutOfRangeException(nameof(number), number, "A pose number is one byte.");
		}
		// Numbers past the end of ByNumber pass the byte check but name no pose, and so does a
		// null entry, so both throw here.
		if (number >= SamusPoseNumberDefinitions.ByNumber.Length || SamusPoseNumberDefinitions.ByNumber[number] is not { } pose)
		{
			throw new ArgumentOutOfRangeException(nameof(number), number, "A number no gameplay path gives Samus names no pose.");
		}
		return pose;
	}

	/// <summary>Whether a number names a pose, so that <see cref="FromNumber"/> gives one.</summary>
	/// <param name="number">The vanilla number.</param>
	/// <returns>True when the number is a byte whose table entry names a pose.</returns>
	internal static bool NamesPose(int number) =>
		number >= 0 && number < SamusPoseNumberDefinitions.ByNumber.Length && SamusPoseNumberDefinitions.ByNumber[number] is not null;

	/// <summary>Names the animation a number names, when that number names no pose.</summary>
	/// <param name="number">The vanilla number of the animation.</param>
	/// <returns>The animation, or null when no pose table names it.</returns>
	internal static SamusAnimationName? AnimationWithoutPose(int number)
	{
		return SamusPoseNumberDefinitions.AnimationsOfRecordsWithoutPose.TryGetValue(number, out SamusAnimationName animation) ? animation : null;
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SamusPoseNumbering)))
		{
			return;
		}
		__registry.Name(typeof(SamusPoseNumbering), new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusPoseNumbering"));
		__registry.Method<Func<Int32, Boolean>>("SuperMetroid.AssetExtraction.Samus.SamusPoseNumbering::NamesPose(int)", __target => __target is not null ? null! : new(NamesPose));
		// Both methods are static, so a delegate is built only when no target instance is given.
		__registry.Method<Func<Int32, SamusPoseId>>("SuperMetroid.AssetExtraction.Samus.SamusPoseNumbering::FromNumber(int)", __target => __target is not null ? null! : new(FromNumber));
	}
}
