namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// Semantic sheet-selection input for a room's enemy population.
/// </summary>
/// <remarks>
/// The source abstraction deliberately does not expose global header, room header, or room-state byte indexes.
/// Those tables are different semantic authorities in the ROM. Header indexes represent neutral hardware palettes;
/// room state indexes are signed room-owned population states. Implementations may later depend on a cohesive
/// room-level artwork-selection authority, but callers ask room semantics rather than indexing mutable byte data.
/// </remarks>
public interface IEnemySheetSource
{
	/// <summary>
	/// The baseline population artwork independent of room state.
	/// </summary>
	PopulationArtwork Standard { get; }

	/// <summary>
	/// The population artwork selected for a room population, or <see cref="Standard"/> when no state variant applies.
	/// </summary>
	PopulationArtwork For(RoomEnemyPopulationDefinition population);
}
