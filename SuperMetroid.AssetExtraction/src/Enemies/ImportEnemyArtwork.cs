using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Positional record: equality and hashing cover all three sources, member by member.
/// </summary>
public sealed partial record ImportEnemyArtwork(
    EnemyTileSourceArtwork Enemies,
    BossSourceArtwork Bosses,
    AreaSourceArtwork Areas) : IStateGraphNode;
