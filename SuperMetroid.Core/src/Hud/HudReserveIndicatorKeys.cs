namespace SuperMetroid.Core.Hud;

/// <summary>
/// Describes the keys of reserve indicator image frames.
/// </summary>
[global::SuperMetroid.Core.StateGraph]
internal static partial class HudReserveIndicatorKeys
{
    /// <summary>
    /// Gets the installed keys of reserve indicator image frames.
    /// </summary>
    internal static InstalledKeys<HudReserveIndicator> Installed { get; } = new(new Dictionary<HudReserveIndicator, string>()
    {
        [HudReserveIndicator.Filled] = "Filled",
        [HudReserveIndicator.Empty] = "Empty",
        [HudReserveIndicator.Cleared] = "Cleared",
    });
}
