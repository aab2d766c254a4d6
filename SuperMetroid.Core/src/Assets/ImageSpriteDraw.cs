using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// A sprite photographed as an independent image, laid down where animation put it and mirrored into place.
/// </summary>
public sealed partial record ImageSpriteDraw : SpriteDraw, IStateGraphNode
{
    private readonly PictureShading globalShading;

    /// <summary>The combined corpse-rot lighting in force, if any.</summary>
    public CorpseRotPicture? CorpseRot { get; init; }

    /// <summary>Whether its pixels were contributed by a facing translucency effect.</summary>
    public bool Translucent { get; init; }

    private readonly SpriteSheetFrame image;

    /// <summary>The image photographed for this sprite, in its source's sheet.</summary>
    public SpriteSheetFrame Image => image;

    /// <summary>Mirroring applied around the image's own anchor.</summary>
    public SpriteMirror Mirror { get; }

    private readonly ActorDepth? depth;

    /// <summary>Which side of the level the foreground reads this against; defaulting to the image's standard side.</summary>
    public ActorDepth? Depth
    {
        // An explicit depth overrides the image's own. Leaving it unset, or initialising it to
        // null, makes every read fall back to Image.Depth.
        get => depth ?? Image.Depth;
        init => depth = value;
    }

    /// <summary>The picture's left and top edges, as the mirror presents them: when an edge is flipped, the anchor from that edge is
    /// measured from the picture's other one, since the same pixel then lies the other way round.</summary>
    public Offset16<ScreenPixels> Corner => new(
        (Mirror & SpriteMirror.Horizontal) is 0 ? Origin.X - Image.Origin.X : Origin.X + Image.Origin.X - Image.Size.X,
        (Mirror & SpriteMirror.Vertical) is 0 ? Origin.Y - Image.Origin.Y : Origin.Y + Image.Origin.Y - Image.Size.Y);

    /// <summary>
    /// Creates an image sprite, photographing <paramref name="image"/> as a sheet frame of its sheet.
    /// </summary>
    public ImageSpriteDraw(SpriteSource source, SpriteSheetFrame image, Offset16<ScreenPixels> origin, SpriteMirror mirror)
        : base(source, origin)
    {
        this.image = Ensure.NotNull(image, nameof(image));
        Mirror = mirror;
    }

    /// <summary>The lighting applied as the picture is composited, in force wherever the tables don't say otherwise.</summary>
    public required PictureShading Shading
    {
        get => globalShading;
        // Shading must be set at initialisation and is checked for null here, so a finished draw
        // carries a shading.
        init => globalShading = Ensure.NotNull(value, nameof(value));
    }

    /// <summary>
    /// Publishing leaves this draw unchanged: the Samus shading passed in is ignored and the same
    /// instance is returned.
    /// </summary>
    internal override ImageSpriteDraw Published(PictureShading samusShading) => this;

    /// <inheritdoc />
    public override string ToString() => $"{Source.Kind} {Image.Sheet.Name} at ({Origin.X}, {Origin.Y})";
}
