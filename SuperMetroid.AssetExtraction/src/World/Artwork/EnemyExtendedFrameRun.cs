using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>Frames that share one extended family, with the family's layers and limits.</summary>
[StateGraph(StateGraphInterfer.Node, FormatterFactory = "__CreateSuperMetroid_AssetExtraction_World_Artwork_EnemyExtendedFrameRun", FormatterBody = "__writer.WriteValue<global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameRun>(__value);", ReaderBody = "return __reader.Restore<global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameRun>(__restore);", ConcreteNodeClosureRuntime = true)]
internal readonly partial record struct EnemyExtendedFrameRun(
    EnemyExtendedFrameFamily Family,
    ImmutableArray<EnemyFrameId> Frames,
    EnemyExtendedFrameLayers Layers = EnemyExtendedFrameLayers.Sprites,
    int MaximumComponents = 8,
    int HeaderHighByte = 0);
