using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

[GeneratedStateGraph]
public readonly partial record struct EnemyTileSourceDefinition(
    EnemyDefinitionId DefinitionId,
    int ByteCount);
