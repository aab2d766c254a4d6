using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

/// <summary>
/// Reads presented Zebetite shades to renderers.
/// </summary>
public static partial class ZebetiteShades
{
    /// <summary>
    /// Every pulse shares one shade name; only its step differs.
    /// </summary>
    public static PictureShade Pulse(ZebetitePulse pulse) =>
        new("zebetite-pulse", pulse.Step);
}
