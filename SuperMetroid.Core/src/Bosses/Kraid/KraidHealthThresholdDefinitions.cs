namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The shared size of Kraid's health ruler: the number of eighths its bands
/// are named for.
/// </summary>
internal static partial class KraidHealthThresholdDefinitions
{
    /// <summary>
    /// Band minimums must lie from 1 to this, or Eighths throws.
    /// </summary>
    public const int EighthCount = 8;
}
