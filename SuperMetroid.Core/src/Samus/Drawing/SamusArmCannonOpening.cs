using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// Whether the held item opens or shuts the cannon's cover.
/// </summary>
internal static partial class SamusArmCannonOpening
{
    /// <summary>
    /// Whether the selected item opens the cover.
    /// </summary>
    public static bool Opens(HudItem selectedHudItem) => SamusArmCannonDefinitions.OpensCover[selectedHudItem];
}
