/*
 * Holds the room-setup stage reached after enemy loading, as an immutable record whose three
 * members must all be set when it is created.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>Room-setup sub-stage 4. Bank-$B4 enemy/projectile/palette/power-bomb-timer writes are complete.</summary>
internal sealed partial record RoomSetupEnemiesLoaded : IStateGraphNode
{
    public required RoomEnemySystem Enemies { get; init; }
    public required SharedGameState System { get; init; }
    /// <summary>
    /// Quake state travels here as its own member, next to the enemy system rather than inside it.
    /// </summary>
    public required EscapeQuakeCarriedAcrossRooms EscapeQuake { get; init; }
}
