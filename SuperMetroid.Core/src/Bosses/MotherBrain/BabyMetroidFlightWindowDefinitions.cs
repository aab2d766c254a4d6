namespace SuperMetroid.Core.Bosses.MotherBrain;

// The box Baby flies within, placed around Samus: its margins from her and
// its full size.

internal static partial class BabyMetroidFlightWindowDefinitions
{
    internal const int VerticalMargin = 96;

    internal const int HorizontalMargin = 16;

    /// <summary>
    /// Height less both vertical margins leaves 224; Width less both horizontal margins leaves 256.
    /// </summary>
    internal const int Height = 416;

    internal const int Width = 288;
}
