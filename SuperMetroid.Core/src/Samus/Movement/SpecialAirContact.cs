using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Room-terrain source block selected by a special-air sample.
/// </summary>
/// <param name="Block">Room collision block selected by the sample coordinate.</param>
/// <param name="Reaction">Special-air reaction declared by that collision block.</param>
internal readonly partial record struct SpecialAirContact(
    RoomCollisionBlock Block,
    SpecialAirReaction Reaction);
