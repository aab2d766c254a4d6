using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

[StateGraph(GenerateRegistration = true)]
internal readonly partial record struct EndingFloorSources(int Characters, int PackedMap);
