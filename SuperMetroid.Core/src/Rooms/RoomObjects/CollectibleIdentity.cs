using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// A room argument identifying one collectible by its inventory location.
/// It carries no artwork: the host resolves <see cref="Location"/> to find
/// the look and reward.
/// </summary>
[StateGraph]
public sealed partial record CollectibleIdentity(ItemLocation Location)
    : RoomObjectRoomArgument;
