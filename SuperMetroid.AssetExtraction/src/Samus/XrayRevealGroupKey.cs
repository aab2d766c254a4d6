using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>A runtime-application key for exactly one live game-state variant and reveal definition.</summary>
/// <param name="Type">The decoded collision type selected by the live room variant.</param>
/// <param name="Definition">The raw X-ray reveal definition.</param>
/// <param name="Copy">The copy shape used for the reveal.</param>
public readonly partial record struct XrayRevealGroupKey(
    RoomCollisionType Type,
    XrayRevealDefinition Definition,
    XrayRevealCopyShape Copy);
