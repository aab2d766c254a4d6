/*
 * Enumerations for Tourian access drawing and floors, entrance statue roles, statue identities and
 * the statue room's read-only state.
 */
namespace SuperMetroid.Core.Areas.Tourian;

enum TourianAccessDraw
{
	EmptyRow,
	Clear,
}

public enum TourianAccessFloor
{
	Crumble,
	Clear,
}

enum TourianEntranceStatueRole
{
	SpawnsDecorations,
	Inert,
	/// <summary>
	/// Primary shares the value of SpawnsDecorations.
	/// </summary>
	Primary = SpawnsDecorations,
}

public enum TourianSpriteStatue
{
	Ridley,
	Phantoon,
}
/// <summary>
/// Phantoon and Ridley come in the opposite order to TourianSpriteStatue, so casting between the
/// two enums does not keep names.
/// </summary>
public enum TourianStatue
{
	Phantoon,
	Ridley,
	Kraid,
	Draygon,
}

public interface ITourianStatueRoom
{
	TourianStatueAnimation Animation { get; }
	int WaterSurface { get; }
	int StatueOffset { get; }
}
