using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Enemies;

/// <summary>Api.md §7.31: the lifecycle history of one <see cref="RoomEnemyPlace"/>
/// - the permanent record of the most recent spawn plus the current
/// <see cref="OccupiedEnemyPlace"/>/<see cref="VacatedEnemyPlace"/>/
/// <see cref="AwaitingRespawnEnemyPlace"/> occupancy.</summary>
public sealed partial class PopulatedEnemyPlace : EnemyPlaceHistory
{
	/// <summary>
	/// A history is only ever created for a spawned enemy, so every place starts out occupied.
	/// </summary>
	internal PopulatedEnemyPlace(RoomEnemyPlace place, EnemySpawn firstSpawn, RoomEnemyDefinition definition)
	{
		Place = Ensure.NotNull(place);
		LatestOccupant = new RoomEnemyOccupant(this, firstSpawn, definition);
		Occupancy = new OccupiedEnemyPlace(LatestOccupant);
	}

	/// <summary>The most recent enemy to occupy this place.</summary>
	public RoomEnemyOccupant LatestOccupant { get; private set; }

	/// <summary>The structural place this history belongs to.</summary>
	public RoomEnemyPlace Place { get; }

	/// <summary>Api.md §7.31: the place's current occupancy.</summary>
	public EnemyPlaceOccupancy Occupancy { get; private set; }

	/// <summary>True when the place is awaiting the respawn of its enemy.</summary>
	internal bool AwaitsRespawn => Occupancy is AwaitingRespawnEnemyPlace;

	internal RoomEnemyOccupant Occupy(EnemySpawn spawn, RoomEnemyDefinition definition)
	{
		// Replaces the occupant whatever the current occupancy, so a vacated or awaiting place can
		// be filled again directly.
		LatestOccupant = new RoomEnemyOccupant(this, spawn, definition);
		Occupancy = new OccupiedEnemyPlace(LatestOccupant);
		return LatestOccupant;
	}

	/// <summary>
	/// Carries the last spawn forward so it outlives the enemy; calling this again on a vacated
	/// place is not rejected.
	/// </summary>
	internal void Vacate() => Occupancy = new VacatedEnemyPlace(Occupancy.LastSpawn);

	internal void AwaitRespawn()
	{
		// Only a place that no longer holds an enemy can await a respawn.
		if (Occupancy is OccupiedEnemyPlace occupied)
			throw new InvalidOperationException($"Enemy place {Place.Ordinal} still holds {occupied.Occupant.DefinitionId}; only a killed enemy's place awaits its respawn.");
		// Reached from vacated or awaiting state alike, each time keeping the same last spawn.
		Occupancy = new AwaitingRespawnEnemyPlace(Occupancy.LastSpawn);
	}
}
