using System.Collections.Frozen;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Utilities.CIL;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The pose table by which animation records are numbered.</summary>
internal static partial class SamusPoseNumbers
{
	/// <summary>
	/// This inverts ByNumber, keying each pose to the number that names it. ToFrozenDictionary
	/// throws on a duplicate key, so two numbers naming one pose fail type initialisation.
	/// </summary>
	private static readonly FrozenDictionary<SamusPoseId, Int32> Numbers = Enumerable.Range(0, SamusPoseNumberDefinitions.ByNumber.Length).Where(SamusPoseNumbering.NamesPose).ToFrozenDictionary(SamusPoseNumbering.FromNumber, number => number);

	/// <summary>Names the number a pose is placed at.</summary>
	/// <param name="pose">The pose.</param>
	/// <returns>Its vanilla number.</returns>
	internal static Byte Number(SamusPoseId pose)
	{
		if (!Numbers.TryGetValue(pose, out Int32 number))
		{
			throw new ArgumentOutOfRangeException(nameof(pose), pose, "Undefined pose.");
		}
		// Numbers are indices of ByNumber, and checked makes an index past 255 throw rather than
		// wrap.
		return checked((Byte)number);
	}

	/// <summary>Every pose a record names, in number order.</summary>
	internal static IReadOnlyList<SamusPoseId> RecordedPoses { get; } = new DeterministicList<SamusPoseId>([
		.. Enumerable.Range(0, SamusPoseNumbering.RecordCount).Where(SamusPoseNumbering.NamesPose).Select(SamusPoseNumbering.FromNumber),
	]);

	/// <summary>Whether a table holds exactly one entry for each recorded pose.</summary>
	/// <typeparam name="TValue">The value a recorded pose is keyed to.</typeparam>
	/// <param name="table">The table.</param>
	/// <returns>Whether it does.</returns>
	internal static Boolean CoversRecordedPoses<TValue>(IReadOnlyDictionary<SamusPoseId, TValue> table)
	{
		// Equal counts plus every recorded pose present rule out extra keys. A table with every
		// recorded pose and one more key fails the count.
		return table.Count == RecordedPoses.Count && RecordedPoses.All(table.ContainsKey);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SamusPoseNumbers)))
		{
			return;
		}
		__registry.Name(typeof(SamusPoseNumbers), new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusPoseNumbers"));
		__registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"));
		__registry.FrozenDictionary<SamusPoseId, Int32>();
		__registry.Sequence<SamusPoseId>();
		__registry.Method<Func<SamusPoseId, Byte>>("SuperMetroid.AssetExtraction.Samus.SamusPoseNumbers::Number(SuperMetroid.Core.Samus.Poses.SamusPoseId)", __target => __target is not null ? null! : new(Number));
	}
}
