using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

[StateGraph]
public readonly partial record struct EnemyTileSourceDefinition(
    EnemyDefinitionId DefinitionId,
    int ByteCount);
