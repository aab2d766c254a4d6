namespace SuperMetroid.Core.Rendering;


/// <summary>
/// A rectangular part of the framebuffer that shows the display state of another
/// scene. The inset scene may not itself hold an inset.
/// </summary>
public sealed partial record InsetSceneLayer : DisplayLayer
{
    public LayeredScene Scene { get; }

    public int Left { get; }

    public int Top { get; }

    public int Right { get; }

    public int Bottom { get; }

    public InsetSceneLayer(LayeredScene scene, int left, int top, int right, int bottom)
    {
        Ensure.NotNull(scene, nameof(scene));
        // Edges must fit the 256 by 224 screen; right may equal left and bottom may equal top, so
        // an empty inset passes.
        if (left < 0 || top < 0 || right < left || bottom < top || right > 256 || bottom > 224)
            throw new ArgumentOutOfRangeException(nameof(left));
        // Checking one level is enough: no inset can be built around a scene that already holds
        // one.
        foreach (DisplayLayer layer in scene.Layers)
            if (layer is InsetSceneLayer)
                throw new ArgumentException("Nested scene insertions are unsupported.", nameof(scene));
        Scene = scene;
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
    }
}
