
namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>A Mama Turtle with the places of her Baby Turtles gathered together.</summary>
/// <remarks>The Mama's place and state travel with the places of every Baby, so a routine can handle the whole family at once.</remarks>
internal sealed partial record MamaTurtleFamily(
    RoomEnemyPlace Mama,
    MamaTurtleEnemyState State,
    IReadOnlyList<RoomEnemyPlace> Babies) : IStateGraphNode;
