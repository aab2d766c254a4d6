/*
 * Holds the fixed values for the saved-game loading appearance: one glow colour effect per suit,
 * plus a first-frame timer and a frame count.
 */
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.World;

internal static partial class SavedGameAppearanceDefinitions
{
    public const ColourEffectId PowerSuitGlow = ColourEffectId.SamusLoadingPowerSuit;

    public const ColourEffectId VariaSuitGlow = ColourEffectId.SamusLoadingVariaSuit;

    public const ColourEffectId GravitySuitGlow = ColourEffectId.SamusLoadingGravitySuit;

    public const int FirstFrameTimer = 3;

    public const int FrameCount = 360;
}
