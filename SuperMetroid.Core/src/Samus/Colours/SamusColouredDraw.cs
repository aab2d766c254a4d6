/*
 * A record that pairs a sprite source and a top-left screen origin with a decoded sheet frame;
 * publishing it yields an unmirrored image draw carrying whatever Samus shading the caller passes
 * in. It also joins the state graph. Registration ties a type name to a writer, a reading
 * constructor and a visitor. Writing and visiting both handle the base record's part before the
 * frame field, and the reading constructor reads in that same order, because its base constructor
 * runs first.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Colours;

/// <summary>
/// One piece of a whole-body sprite, drawn from a decoded sprite-sheet
/// frame and published with the Samus shading applied.
/// </summary>
/// <remarks>
/// <see cref="Image"/> is <c>internal</c>, an implementation detail.
/// </remarks>
public sealed partial record SamusColouredDraw : SpriteDraw, IStateGraphNode
{
    /// <param name="source">What the piece is of.</param>
    /// <param name="image">The decoded sheet frame it is drawn from.</param>
    /// <param name="origin">Where the frame goes, top-left, in screen space.</param>
    public SamusColouredDraw(SpriteSource source, SpriteSheetFrame image,
                             Offset16<ScreenPixels> origin)
        : base(source, origin) =>
        Image = Ensure.NotNull(image, nameof(image));

    /// <summary>The decoded sheet frame the piece is drawn from.</summary>
    internal SpriteSheetFrame Image { get; }

    /// <inheritdoc />
    internal override ImageSpriteDraw Published(PictureShading samusShading) =>
        new(Source, Image, Origin, SpriteMirror.None) { Shading = samusShading };

    public override string ToString() =>
        $"{Source.Kind} {Image.Sheet.Name} at ({Origin.X}, {Origin.Y})";

    // Persistence

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusColouredDraw))) return;

        // The reading lambda passes a default restore value to the private constructor, not a
        // caller-supplied one.
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusColouredDraw"),
            static (IStateGraphWriter __writer, SamusColouredDraw __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(__writer),
            static (IStateGraphReader __reader) =>
                new SamusColouredDraw(__reader, default),
            static (SamusColouredDraw __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(__visitor));
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColouredDraw_0 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColouredDraw", "Image");
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(IStateGraphWriter __writer)
    {
        // Base fields go first so the byte order matches the reading constructor, where the base
        // constructor consumes its part before Image is read; swapping these calls would misalign
        // the restore.
        __StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteDraw(__writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(IStateGraphWriter __writer)
    {
        // The declared count of one must equal the Fields(1) check in the reading constructor.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColouredDraw_0);
        __writer.Write(Image);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColouredDraw_0, Image);
    }
    private void __StateVisit_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(IStateGraphVisitor __visitor)
    {
        // Visiting walks the base's children before Image, the same order as writing.
        __StateVisit_SuperMetroid_Core_Assets_SpriteDraw(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Colours_SamusColouredDraw(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembersAttribute]
    private SamusColouredDraw(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // The instance is reported to the reader before its own field is read.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColouredDraw_0);
        // Image is set only here and in the public constructor.
        Image = __reader.Read<SpriteSheetFrame>();
    }
}
