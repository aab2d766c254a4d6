namespace SuperMetroid.Core.Audio;

public sealed partial record SoundEffectClipPolicy(
    SoundEffectPriorityEffect Priority,
    LowHealthModeEffect LowHealthMode,
    bool IgnoresPriority,
    bool IgnoresLowHealthMode);
