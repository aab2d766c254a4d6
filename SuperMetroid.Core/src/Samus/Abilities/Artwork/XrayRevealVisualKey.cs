using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Abilities.Artwork;

/// <summary>What identifies an x-ray visual: the family of the face, and the reaction that
/// determines its outlines.</summary>
/// <param name="Type">The family of the face.</param>
/// <param name="Reaction">The reaction under the face; null when the face reports nothing to a
/// beam.</param>
[StateGraph]
internal readonly partial record struct XrayRevealVisualKey(
    RoomCollisionType Type,
    BlockReaction? Reaction);
