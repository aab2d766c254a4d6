using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// Movement and size facts of the atmospheric particles.
/// </summary>
internal static partial class SamusAtmosphericAnimationDefinitions
{
    /// <summary>
    /// The dust particle's drift: up one pixel each step.
    /// </summary>
    internal static readonly Offset16<RoomPixels> DustDrift = new(0, -1);

    /// <summary>
    /// The lava spray's rise: a pixel each step up from the surface it is sprayed from.
    /// </summary>
    internal const int LavaSprayRise = -1;

    /// <summary>
    /// The small water particle's half width, for wrap and edge tests.
    /// </summary>
    internal const int SmallParticleHalfWidth = 4;
}
