namespace SuperMetroid.Core.Rendering;

using System.Collections.Immutable;
using SuperMetroid.Core.Assets;

/// <summary>
/// A display scene whose visuals are an ordered stack of composited layers.
/// </summary>
public sealed partial class LayeredScene : DisplayScene
{
    // The stack, in the order it was given.
    internal readonly DisplayLayer[] layers;

    /// <summary>
    /// The frame paint this scene presents.
    /// </summary>
    public FramePaint Paint { get; }

    public ReadOnlySpan<DisplayLayer> Layers => layers;

    /// <summary>
    /// Every sprite image of the stack in draw order: the paint's list first, then
    /// each sprite layer from the last in the stack to the first; a layer's images
    /// keep that layer's order.
    /// </summary>
    public ImmutableArray<ImageSpriteDraw> SpriteDraws { get; }

    public LayeredScene(FramePaint paint, ReadOnlySpan<DisplayLayer> layers, DisplayBrightness brightness)
        : base(brightness)
    {
        Ensure.NotNull(paint, nameof(paint));
        foreach (DisplayLayer layer in layers)
        {
            if (layer is null)
                throw new ArgumentException("A display layer is null.", nameof(layers));
            // A glow may only cover a sprite layer that is in this same stack.
            if (layer is AddedPicturedPlaneLayer addedPlane
                && addedPlane.GlowsOverSprites is { } spriteLayer
                && !Holds(layers, spriteLayer))
                throw new ArgumentException("A glow covers the sprites of one of its scene's sprite layers.", nameof(layers));
        }
        // Whole-gameplay layers are allowed only at index 0; an empty or one-layer stack always
        // passes.
        for (int i = 1; i < layers.Length; i++)
            if (layers[i] is GameplaySceneLayer or TurningRoomLayer or GameplayBlendLayer)
                throw new ArgumentException("The whole-gameplay layer must be the first layer.", nameof(layers));
        Paint = paint;
        // The span is copied, so later changes by the caller do not reach the scene.
        this.layers = layers.ToArray();
        SpriteDraws = AllSpriteDraws(paint, this.layers);
    }

    public override void DrawWith<TDrawer>(TDrawer drawer) => drawer.DrawLayered(this);

    /// <summary>
    /// The same brightness gives back this instance rather than a rebuilt copy.
    /// </summary>
    internal override DisplayScene AtBrightness(DisplayBrightness brightness) =>
        brightness == Brightness ? this : new LayeredScene(Paint, layers, brightness);

    /// <summary>
    /// Membership is by reference, so an equal but separate sprite layer does not count.
    /// </summary>
    private static bool Holds(ReadOnlySpan<DisplayLayer> layers, SpritesLayer layer)
    {
        foreach (DisplayLayer candidate in layers)
            if (ReferenceEquals(candidate, layer))
                return true;
        return false;
    }

    private static ImmutableArray<ImageSpriteDraw> AllSpriteDraws(FramePaint paint, DisplayLayer[] layers)
    {
        ImmutableArray<ImageSpriteDraw>.Builder builder = ImmutableArray.CreateBuilder<ImageSpriteDraw>();
        builder.AddRange(paint.SpriteDraws);
        // Walking from last to first matches the draw order given for SpriteDraws.
        for (int i = layers.Length - 1; i >= 0; i--)
            if (layers[i] is SpritesLayer sprites)
                builder.AddRange(sprites.Draws);
        return builder.ToImmutable();
    }
}
