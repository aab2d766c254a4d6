/*
 * Names the colour effect used for the gunship's glow.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;

internal static partial class GunshipLightDefinitions
{
    internal const ColourEffectId Glow = ColourEffectId.GunshipGlow;
}
