/*
 * Pairs two Old Tourian escape yellow-flash effects, one for the background railings and one for
 * the background panels, with colour frames built for each at three colours per frame. Each
 * definition's constructor hands its effect and that count to PaletteFxColorFrames.Of and keeps
 * both on read-only properties, which the static initializers build once.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinition")]
[StateGraph(typeof(ColourEffectId), "SuperMetroid.Core.Fx.ColourEffects.ColourEffectId", Reference = false)]
public sealed partial class OldTourianEscapeAccentPaletteFxColorDefinition
{
    /// <summary>
    /// Only code in this assembly can construct a definition, and its stored effect and frames
    /// never change afterwards.
    /// </summary>
    internal OldTourianEscapeAccentPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    [StateGraph(Order = 0)]
    public ColourEffectId Effect { get; }

    [StateGraph(Order = 1)]
    public PaletteFxColorFrames ColorFrames { get; }
}

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinitions")]
public static partial class OldTourianEscapeAccentPaletteFxColorDefinitions
{
    internal static OldTourianEscapeAccentPaletteFxColorDefinition OldTourianBackgroundRailingsFlashYellow { get; } =
        new(ColourEffectId.OldTourianBackgroundRailingsFlashYellow, ColorsPerFrame);
    internal static OldTourianEscapeAccentPaletteFxColorDefinition OldTourianBackgroundPanelsFlashYellow { get; } =
        new(ColourEffectId.OldTourianBackgroundPanelsFlashYellow, ColorsPerFrame);

    /// <summary>
    /// Unlike Norfair's private count, this const is internal, so other code in the assembly can
    /// read the shared 3 that both definitions use.
    /// </summary>
    internal const int ColorsPerFrame = 3;
}
