using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// A member's character tiles, with their share of one shared buffer:
/// the buffer's index base, the staging offset, and the tile byte count.
/// </summary>
internal readonly partial record struct GraphicsSetMemberCharacters(
    RoomEnemyGraphicsSetMember Member,
    int TileIndexBase,
    int StagingOffset,
    int TileByteCount)
{
    /// <summary>The enemy definition the member renders as, or null.</summary>
    internal EnemyDefinitionId? DefinitionId => Member.DefinitionId;
}
