using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Enemies;

/// <summary>Api.md §10.20: an <see cref="EnemySpawn"/> that builds its next
/// <see cref="IEnemyBuild"/> when its room is loaded and populated.</summary>
internal abstract partial class PopulationEnemySpawn : EnemySpawn
{
	/// <summary>Api.md §10.20: builds this spawn's next step for the loaded room.</summary>
	internal abstract IEnemyBuild Loaded(EnemyPopulationSurroundings surroundings);

	/// <summary>
	/// Private protected means only subclasses inside this assembly can derive from it.
	/// </summary>
	private protected PopulationEnemySpawn(RoomEnemyPlacement placement) : base(placement) { }
}
