namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// JSON uses only the keys in SamusPoseIdKeys.Installed.
/// </summary>
internal sealed partial class SamusPoseIdJsonConverter()
    : InstalledKeyJsonConverter<SamusPoseId>(SamusPoseIdKeys.Installed);
