/*
 * Defines an abstract blend record that always carries a blend operation, plus four shared presets
 * built from two record subtypes, each pairing Add or Subtract with an overlay placement.
 */
namespace SuperMetroid.Core.Fx;

using SuperMetroid.Core.Assets;

public abstract partial record RoomEffectBlend : IStateGraphNode
{
    public required BlendOperation Operation { get; init; }
}

public static partial class RoomEffectBlendDefinitions
{
    /// <summary>
    /// Initialized once, so every read returns the same shared instance.
    /// </summary>
    public static RoomEffectBlend OverlayBrightens { get; } = new OverlayOverRoomBlend
    {
        Operation = BlendOperation.Add
    };

    public static RoomEffectBlend OverlayDarkens { get; } = new OverlayOverRoomBlend
    {
        Operation = BlendOperation.Subtract
    };

    public static RoomEffectBlend SporesBrightenBehind { get; } = new OverlayBehindRoomBlend
    {
        Operation = BlendOperation.Add,
        Blended = BlendedLayers.Background | BlendedLayers.Actors | BlendedLayers.Backdrop
    };

    /// <summary>
    /// Unlike the spore preset, this one blends the foreground instead of the background and sets
    /// BackgroundBehind.
    /// </summary>
    public static RoomEffectBlend WaterfallDarkensBehind { get; } = new OverlayBehindRoomBlend
    {
        Operation = BlendOperation.Subtract,
        Blended = BlendedLayers.Foreground | BlendedLayers.Actors | BlendedLayers.Backdrop,
        BackgroundBehind = true
    };
}
