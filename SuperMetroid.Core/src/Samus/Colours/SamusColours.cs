using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Colours;

/// <summary>
/// Which colour each of Samus's suit parts is in: the suit and beam
/// shades, the shades laid over them, and the Suitless and grapple
/// flare overlays.
/// </summary>
/// <remarks>
/// Default is the <see cref="SamusShades.StartingSuit">starting suit</see>
/// and <see cref="SamusShades.StartingBeams">starting beams</see>;
/// <see cref="ShowSuit"/> and <see cref="ShowBeams"/> pick others.
///
/// <para>
/// <see cref="Shading"/> is <b>composed</b> from the shades, in order:
/// the suit, the layers over it, the grapple flare, the beams, the layers
/// over them and the Suitless overlay; it is cached until a shade changes.
/// </para>
/// </remarks>
public sealed partial class SamusColours : IStateGraphNode
{
    /// <summary>
    /// Each list holds at most one shade per Effect, in the order laid; LayOver keeps this.
    /// </summary>
    internal readonly List<PictureShade> suitOverlays = new();
    internal readonly List<PictureShade> beamOverlays = new();
    /// <summary>
    /// Null means stale: every change to a shade sets it, so the next read of Shading composes
    /// again.
    /// </summary>
    private PictureShading? cachedShading;

    /// <summary>The shade of the suit worn.</summary>
    internal PictureShade Suit { get; set; } = SamusShades.StartingSuit;

    public PictureShade Beams { get; private set; } = SamusShades.StartingBeams;

    /// <summary>The overlay cast last, over the beams; none by default.</summary>
    public PictureShade? Suitless { get; private set; }

    /// <summary>The overlay cast after the suit's layers; none by default.</summary>
    internal PictureShade? GrappleFlare { get; set; }

    /// <summary>The composed shading; setting it to <c>null</c> makes the
    /// next read compose it again.</summary>
    internal PictureShading Shading
    {
        get => cachedShading ??= Compose();
        [param: AllowNull] set => cachedShading = value;
    }

    public SamusColours()
    {
    }

    /// <summary>
    /// A new suit drops the shades laid over the old one; Suitless and GrappleFlare are kept.
    /// </summary>
    public void ShowSuit(PictureShade shade)
    {
        Suit = shade;
        suitOverlays.Clear();
        Shading = null;
    }

    /// <summary>Lays a shade over whatever's worn, replacing any laid shade
    /// with the same effect.</summary>
    public void LayOverSuit(PictureShade shade) => LayOver(suitOverlays, shade);

    /// <summary>Lays a shade over the visor; an alias of
    /// <see cref="LayOverSuit"/>.</summary>
    public void ShowVisor(PictureShade shade) => LayOverSuit(shade);

    /// <summary>
    /// A new beam shade drops the shades laid over the old beams.
    /// </summary>
    public void ShowBeams(PictureShade shade)
    {
        Beams = shade;
        beamOverlays.Clear();
        Shading = null;
    }

    /// <summary>Lays a shade over the beams.</summary>
    public void LayOverBeams(PictureShade shade) => LayOver(beamOverlays, shade);

    public void ShowSuitless(PictureShade shade)
    {
        Suitless = shade;
        Shading = null;
    }

    public void ShowGrappleFlare(PictureShade shade)
    {
        GrappleFlare = shade;
        Shading = null;
    }

    /// <summary>
    /// Goes back to the starting suit and beams, with no overlays.
    /// </summary>
    public void ShowStarting()
    {
        // These two calls already clear the cache, and nothing reads Shading before the next two
        // lines, so setting Suitless and GrappleFlare without clearing it again still takes
        // effect.
        ShowSuit(SamusShades.StartingSuit);
        ShowBeams(SamusShades.StartingBeams);
        Suitless = null;
        GrappleFlare = null;
    }

    /// <summary>Publishes each draw with <see cref="Shading"/>.</summary>
    public ImmutableArray<ImageSpriteDraw> ShadeOwnDraws(ImmutableArray<SpriteDraw> draws)
    {
        // Capacity is exactly draws.Length because MoveToImmutable throws unless the count equals
        // it, so each draw must add one item; empty input gives an empty array.
        var published = ImmutableArray.CreateBuilder<ImageSpriteDraw>(draws.Length);
        foreach (var draw in draws)
            published.Add(draw.Published(Shading));
        return published.MoveToImmutable();
    }

    private void LayOver(List<PictureShade> overlays, PictureShade shade)
    {
        // Removing first keeps one shade per effect and moves a re-laid effect to the end, so it
        // is composed over the others: laying A, B, then A' with A's effect gives [B, A'].
        overlays.RemoveAll(laid => laid.Effect == shade.Effect);
        overlays.Add(shade);
        Shading = null;
    }

    /// <summary>Composes <see cref="Shading"/> from the shade chain —
    /// the suit, its layers, the grapple flare, the beams, their layers
    /// and the Suitless overlay, in that order.</summary>
    private PictureShading Compose()
    {
        // Order is the chain the remarks list, the suit first and the Suitless overlay last; an
        // overlay left null is skipped.
        var builder = ImmutableArray.CreateBuilder<PictureShade>();
        builder.Add(Suit);
        builder.AddRange(suitOverlays);
        if (GrappleFlare is { } flare) builder.Add(flare);
        builder.Add(Beams);
        builder.AddRange(beamOverlays);
        if (Suitless is { } suitless) builder.Add(suitless);
        // Only shades are composed here; the shading carries no separate colour effects.
        return new PictureShading(builder.ToImmutable(), ImmutableArray<ColourEffect>.Empty);
    }

    // Persistence

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusColours))) return;

        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusColours"),
            static (IStateGraphWriter __writer, SamusColours __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Colours_SamusColours(__writer),
            static (IStateGraphReader __reader) =>
                new SamusColours(__reader, default),
            static (SamusColours __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Samus_Colours_SamusColours(__visitor));
        // Declares the List<PictureShade> shape used by the two overlay fields.
        __registry.List<PictureShade>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_0 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "suitOverlays");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_1 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "beamOverlays");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_2 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "Suit");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_3 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "Beams");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_4 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "Suitless");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_5 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "GrappleFlare");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Colours_SamusColours_6 =
        new StateGraphField("SuperMetroid.Core.Samus.Colours.SamusColours", "Shading");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Colours_SamusColours(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Colours_SamusColours(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Colours_SamusColours(IStateGraphWriter __writer)
    {
        // Seven fields, in the order the restoring constructor reads them; a change here must be
        // made there too.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_0);
        __writer.Write(suitOverlays);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_1);
        __writer.Write(beamOverlays);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_2);
        __writer.WriteValue(Suit);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_3);
        __writer.WriteValue(Beams);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_4);
        __writer.Write(Suitless);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_5);
        __writer.Write(GrappleFlare);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_6);
        // Reading Shading composes it if the cache is stale, so a saved state always holds a
        // composed shading.
        __writer.Write(Shading);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Colours_SamusColours(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_0, suitOverlays);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_1, beamOverlays);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_2, Suit);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_3, Beams);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_4, Suitless);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_5, GrappleFlare);
        // This read also composes Shading when stale.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_6, Shading);
    }
    private void __StateVisit_SuperMetroid_Core_Samus_Colours_SamusColours(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Colours_SamusColours(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembersAttribute]
    private SamusColours(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_0);
        // Replaces the empty list made by the field initializer.
        suitOverlays = __reader.Read<List<PictureShade>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_1);
        beamOverlays = __reader.Read<List<PictureShade>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_2);
        Suit = __reader.Read<PictureShade>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_3);
        Beams = __reader.Read<PictureShade>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_4);
        Suitless = __reader.Read<PictureShade?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_5);
        GrappleFlare = __reader.Read<PictureShade?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Colours_SamusColours_6);
        // Sets the cache as saved instead of composing it again from the shades read above.
        Shading = __reader.Read<PictureShading>();
    }
}
