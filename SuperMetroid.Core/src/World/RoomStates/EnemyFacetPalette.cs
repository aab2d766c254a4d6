namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// The other palette a placed enemy may be drawn in. An enemy placed without one keeps its
/// species' usual palette.
/// </summary>
public enum EnemyFacetPalette
{
    RedOrange,
    Purple
}
