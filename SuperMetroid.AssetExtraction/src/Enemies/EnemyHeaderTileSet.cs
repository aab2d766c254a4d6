using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The byte size of one extracted sprite-state visual resource.</summary>
[StateGraph]
internal readonly partial record struct EnemyHeaderTileSet(int ByteCount);
