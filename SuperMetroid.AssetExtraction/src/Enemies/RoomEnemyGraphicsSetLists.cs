using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The 301 enemy graphics-set lists compiled into the retail game, 423 records in all,
/// together with each set's members and the sets the room states draw under.</summary>
internal static partial class RoomEnemyGraphicsSetLists
{
	/// <summary>The retail game's count of graphics-set lists.</summary>
	internal const int ListCount = 301;

	/// <summary>The retail game's count of graphics-set records over all lists.</summary>
	internal const int RecordCount = 423;

	/// <summary>The retail lists, area by area, checked for their counts and names.</summary>
	internal static IReadOnlyList<RoomEnemyGraphicsSetMembers> Retail { get; } =
		RoomEnemyGraphicsSets.Complete(
		[
			.. CrateriaRoomEnemyGraphicsSetDefinitions.Build(),
			.. BrinstarRoomEnemyGraphicsSetDefinitions.Build(),
			.. NorfairRoomEnemyGraphicsSetDefinitions.Build(),
			.. WreckedShipRoomEnemyGraphicsSetDefinitions.Build(),
			.. MaridiaRoomEnemyGraphicsSetDefinitions.Build(),
			.. TourianRoomEnemyGraphicsSetDefinitions.Build(),
			.. CeresRoomEnemyGraphicsSetDefinitions.Build(),
		], ListCount, RecordCount, RoomEnemyGraphicsSetDefinitions.SessionStart);

	/// <summary>Each set's members by its set: the retail lists and the session start's empty
	/// one.</summary>
	internal static IReadOnlyDictionary<RoomEnemyGraphicsSetDefinition, RoomEnemyGraphicsSetMembers> Members { get; } =
		Retail.Append(new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SessionStart,
			Array.Empty<RoomEnemyGraphicsSetMember>())).ToDictionary(set => set.Set);

	/// <summary>The 301 retail sets, in list order.</summary>
	internal static IReadOnlyList<RoomEnemyGraphicsSetDefinition> All { get; } =
	[
		.. Retail.Select(set => set.Set),
	];

	/// <summary>Every retail set some catalogued room state draws under, followed by the session
	/// start's.</summary>
	internal static IReadOnlyList<RoomEnemyGraphicsSetDefinition> DrawnUnder { get; } =
	[
		.. All.Where(set => RoomStateDefinitions.All.Any(state => ReferenceEquals(DrawnUnderIn(state), set))),
		RoomEnemyGraphicsSetDefinitions.SessionStart,
	];

	/// <summary>The set one room state draws under — the session start's for a state that places
	/// no enemies, whatever it names.</summary>
	/// <exception cref="InvalidDataException">The state names no catalogued set.</exception>
	internal static RoomEnemyGraphicsSetDefinition DrawnUnderIn(RoomStateSettings state) =>
		Ensure.NotNull(state).EnemyPopulation.Placements.IsEmpty
			? RoomEnemyGraphicsSetDefinitions.SessionStart
			: Of(state);

	/// <summary>The set each enemy population with placements draws under, by the population's
	/// name.</summary>
	/// <exception cref="InvalidDataException">A population is drawn under two sets.</exception>
	internal static IReadOnlyDictionary<string, RoomEnemyGraphicsSetDefinition> PopulationSets { get; } =
		PopulationSetsOf(RoomStateDefinitions.All);

	/// <summary>The set catalogued for a room state.</summary>
	/// <exception cref="InvalidDataException">No catalogued list.</exception>
	internal static RoomEnemyGraphicsSetDefinition Of(RoomStateSettings state) =>
		RoomStateEnemyGraphicsSetDefinitions.ByState.TryGetValue(Ensure.NotNull(state),
			out RoomEnemyGraphicsSetDefinition? set)
			? set : throw new InvalidDataException($"Room state {state.Name} names no catalogued enemy graphics set.");

	/// <summary>
	/// Maps population names to sets, leaving out populations with no placements, since those draw
	/// under the session start's set whatever they name. A name seen again must bring the same set,
	/// otherwise this throws.
	/// </summary>
	private static Dictionary<string, RoomEnemyGraphicsSetDefinition> PopulationSetsOf(
		IEnumerable<RoomStateSettings> states)
	{
		// Names are compared ordinally, so names that differ only in case count as separate
		// populations.
		Dictionary<string, RoomEnemyGraphicsSetDefinition> sets = new(StringComparer.Ordinal);
		// With empty populations filtered out, Of is never asked about them, so a state without
		// placements needs no catalogued set.
		foreach (RoomStateSettings state in states.Where(state => !state.EnemyPopulation.Placements.IsEmpty))
		{
			// Throws for a state that has placements but no catalogued set, before anything is
			// added.
			RoomEnemyGraphicsSetDefinition set = Of(state);
			// Sets are compared by reference, so only the same definition instance counts as
			// agreeing. TryAdd keeps the first set met, which the message then names first.
			if (!sets.TryAdd(state.EnemyPopulation.Name, set) && !ReferenceEquals(sets[state.EnemyPopulation.Name], set))
			{
				throw new InvalidDataException($"Population {state.EnemyPopulation.Name} draws under graphics sets " +
					$"{sets[state.EnemyPopulation.Name].Name} and {set.Name}.");
			}
		}
		return sets;
	}

	/// <summary>A set's members.</summary>
	/// <exception cref="InvalidDataException">Uncatalogued.</exception>
	internal static RoomEnemyGraphicsSetMembers MembersOf(RoomEnemyGraphicsSetDefinition set) => MembersOf(set, Members);

	/// <summary>A set's members in a given catalogue.</summary>
	/// <exception cref="InvalidDataException">Uncatalogued.</exception>
	internal static RoomEnemyGraphicsSetMembers MembersOf(RoomEnemyGraphicsSetDefinition set,
		IReadOnlyDictionary<RoomEnemyGraphicsSetDefinition, RoomEnemyGraphicsSetMembers> catalogue)
	{
		Ensure.NotNull(set);
		Ensure.NotNull(catalogue);
		// Members also holds the session start's empty list, so that set resolves through the
		// one-argument overload. A catalogue without it throws for that set.
		return catalogue.TryGetValue(set, out RoomEnemyGraphicsSetMembers? members)
			? members : throw new InvalidDataException($"Enemy graphics set {set.Name} has no catalogued members.");
	}
}
