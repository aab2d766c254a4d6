namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// A full fade spans ShadeCount × ShadeUpdates = 16 updates.
/// </summary>
internal static partial class RidleyEyeFadeDefinitions
{
    // 8092d4: Ch. 20 §.6, §pal, upper object palette: sixteen one-update shade steps.
    public const int ShadeCount = 16;
    public const int ShadeUpdates = 1;

    // 8092b4: 48 main-loop updates.
    public const int HoldUpdates = 48;
}
