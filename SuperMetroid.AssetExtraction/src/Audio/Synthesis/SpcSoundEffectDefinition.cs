using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal readonly partial record struct SpcSoundEffectDefinition<TPolicy>(
    int Stream, TPolicy Policy, SpcSoundRequestAdmission Admission = SpcSoundRequestAdmission.ByPriority)
    : IStateGraphNode
    where TPolicy : struct, Enum;
