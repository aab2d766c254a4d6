using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Describes the secondary block visuals that should be copied under the cloud when
/// a reveal uses a complete source block as its visible graphics.
/// </summary>
public readonly partial record struct XrayRevealVisualDefinition(
    RoomCollisionType Type,
    BlockReaction? Reaction,
    XrayRevealVisualBlocks Visual);
