namespace SuperMetroid.Core.Frontend.Menus;

/// <summary>
/// Settings for the low-time sequence.
/// </summary>
internal static partial class TimeUpDefinitions
{
    /// <summary>
    /// The number of parts in the white-out.
    /// </summary>
    public const int WhiteOutParts = 9;
}
