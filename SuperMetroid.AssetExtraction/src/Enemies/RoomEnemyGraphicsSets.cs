using System;
using System.IO;
using System.Linq;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Checks on the compiled enemy graphics-set lists.</summary>
internal static partial class RoomEnemyGraphicsSets
{
	/// <summary>The lists, once their counts match and no set or name repeats or is the session
	/// start's.</summary>
	/// <exception cref="InvalidDataException">A count differs, a name repeats, or a list is the session
	/// start's.</exception>
	internal static RoomEnemyGraphicsSetMembers[] Complete(RoomEnemyGraphicsSetMembers[] sets, int listCount, int recordCount, RoomEnemyGraphicsSetDefinition sessionStart)
	{
		// Both counts are pinned to the retail totals, so adding, dropping or resizing any list
		// stops extraction here.
		if (sets.Length != listCount || sets.Sum(list => list.Records.Length) != recordCount)
		{
			throw new InvalidDataException("Compiled enemy graphics-set counts changed.");
		}
		// Sets are checked by equality and also by ordinal name, which catches two distinct
		// definitions that share a name.
		if (sets.Select(list => list.Set).Distinct().Count() != listCount ||
			sets.Select(list => list.Set.Name).Distinct(StringComparer.Ordinal).Count() != listCount)
		{
			throw new InvalidDataException("Compiled enemy graphics sets repeat a set or a name.");
		}
		// Members appends the session start's set on its own, so a compiled list equal to it or
		// named like it would clash with that entry.
		if (sets.Any(list => ReferenceEquals(list.Set, sessionStart) || list.Set.Name == sessionStart.Name))
		{
			throw new InvalidDataException("A compiled enemy graphics set is, or takes the name of, the session start's.");
		}
		return sets;
	}
}
