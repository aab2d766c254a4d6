using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

[StateCodec(GenerateRegistration = true)]
internal readonly partial record struct EndingFloorSources(int Characters, int PackedMap);
