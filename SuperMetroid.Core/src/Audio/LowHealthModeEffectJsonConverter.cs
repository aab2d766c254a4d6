namespace SuperMetroid.Core.Audio;

/// <summary>
/// All conversion comes from the base class, keyed by LowHealthModeEffectKeys.Installed.
/// </summary>
internal sealed partial class LowHealthModeEffectJsonConverter()
    : InstalledKeyJsonConverter<LowHealthModeEffect>(LowHealthModeEffectKeys.Installed);
