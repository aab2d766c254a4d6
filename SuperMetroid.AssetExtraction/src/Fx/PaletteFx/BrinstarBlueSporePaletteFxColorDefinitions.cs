/*
 * Builds one definition for each of the two blue background spore effects, both at three colours
 * per frame. Each definition pairs its effect id with frames built from that same id. All lists
 * them in a fixed order.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph]
public static partial class BrinstarBlueSporePaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 3;

    internal static readonly BrinstarBlueSporePaletteFxColorDefinition BrinstarBlueBackgroundSpores =
        new(ColourEffectId.BrinstarBlueBackgroundSpores, ColorsPerFrame);

    private static readonly BrinstarBlueSporePaletteFxColorDefinition SporeSpawnBlueBackgroundSpores =
        new(ColourEffectId.SporeSpawnBlueBackgroundSpores, ColorsPerFrame);

    /// <summary>
    /// Static initializers run in textual order, so both fields above are already set when this
    /// list is built. Brinstar comes first, then Spore Spawn.
    /// </summary>
    public static IReadOnlyList<BrinstarBlueSporePaletteFxColorDefinition> All { get; } =
    [
        BrinstarBlueBackgroundSpores,
        SporeSpawnBlueBackgroundSpores
    ];
}

[StateGraph]
public sealed partial class BrinstarBlueSporePaletteFxColorDefinition
{
    internal BrinstarBlueSporePaletteFxColorDefinition(
        ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        // The frames come from the same id stored in Effect, so the two properties always describe
        // one effect.
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }
    public PaletteFxColorFrames ColorFrames { get; }
}
