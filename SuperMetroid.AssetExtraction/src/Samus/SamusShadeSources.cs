/*
 * Gathers the starting loadout and the installed Samus colour data into one record, and turns it
 * into the flat list of sheet shades that the shade sheets are drawn from. Shades walks each
 * source in a fixed sequence. It turns every palette, step or variant into a SheetShade that
 * places colours at fixed palette indices: suit runs at 64, beam runs at 96, and single overrides
 * such as 68 or 95. Suit and Beams check that exactly 16 colours arrive, and Colours builds those
 * 16 by asking a resolver for colour indices 0 to 15. The remaining members register the record
 * with the state graph, write its 13 members under fixed field names and visit them as children,
 * all in the same member order.
 */
namespace SuperMetroid.AssetExtraction.Samus;

using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;

/// <summary>Output sources for Samus shade sheets: the starting loadout beside the installed colours.</summary>
/// <param name="Starting">The starting-loadout colours the suit and beam sheets use.</param>
/// <param name="PaletteFx">The installed palette effects the effect shade sheets are cut from.</param>
/// <param name="HyperBeamCycle">The installed Hyper-beam frames the ability sheet is cut from.</param>
/// <param name="CrystalFlash">The installed Crystal Flash body and bubble colours.</param>
/// <param name="Visor">The installed visor colour cycles and X-ray widening steps.</param>
/// <param name="BeamPalettes">The installed per-beam palette list.</param>
/// <param name="Hurt">The installed hurt flash colours.</param>
/// <param name="FullBodyCycles">The installed full-body cycle colours.</param>
/// <param name="HyperBeamSuit">The installed Hyper-beam suit cycles.</param>
/// <param name="Charge">The installed charge colours, including the hyper-shot steps.</param>
/// <param name="Death">The installed Samus-death white-out, suited, and suitless colours.</param>
/// <param name="Suits">The installed base suit colours for each suit.</param>
/// <param name="IntroSprites">The installed intro sprite palettes the intro fades are cut from.</param>
internal sealed partial record SamusShadeSources(GameplayStartingColours Starting, IReadOnlyList<RgbColor> IntroSprites, InstalledSamusSuitColors Suits, SamusChargeColours Charge, SamusHyperBeamColours HyperBeamSuit, SamusFullBodyCycleColours FullBodyCycles, InstalledSamusHurtColors Hurt, InstalledSamusVisorColors Visor, InstalledBeamPalettes BeamPalettes, InstalledCrystalFlashColors CrystalFlash, HyperBeamFxColours HyperBeamCycle, InstalledSamusDeathPalettes Death, IPaletteFxColorSource PaletteFx) : SuperMetroid.Core.IStateGraphNode
{
    /// <summary>The suits the shade sheets show, in shade order: power, varia, gravity.</summary>
    private static readonly IReadOnlyList<SamusSuit> SuitShadeOrder = Ensure.EveryMemberOnce<SamusSuit>(
    [
        SamusSuit.Power,
        SamusSuit.Varia,
        SamusSuit.Gravity,
    ]);

    /// <summary>The hurt palettes banked for the shade sheets: the taking-damage flash and the intro spawn drop.</summary>
    private static readonly IReadOnlyList<SamusHurtColorVariant> HurtShadeOrder = Ensure.EveryMemberOnce<SamusHurtColorVariant>(
    [
        SamusHurtColorVariant.Hurt,
        SamusHurtColorVariant.Intro,
    ]);

    /// <summary>The fixed yellow the charged-shot glow shade paints on colours 65 to 79.</summary>
    private static readonly RgbColor ChargedShotGlowColour = new(255, 255, 0);

    /// <summary>The fixed colour the door-completion visor shade paints on colour 68.</summary>
    private static readonly RgbColor DoorCompletionVisorColour = new(0, 255, 115);

    /// <summary>The fixed colour the grapple-firing flare shade paints on colour 95.</summary>
    private static readonly RgbColor GrappleFiringFlareColour = new(140, 231, 255);

    /// <summary>
    /// Writes the record in restore order. The 13 members go first under their parenthesised
    /// argument names, then again through the own-field writer under their plain names, so the
    /// stream carries each member under both names.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Announces the field count before the pairs. The 13 matches the Field/Write pairs below,
        // so adding or removing a record member means changing this count and every member list in
        // this type together.
        __writer.Fields(13);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_0);
        __writer.Write(this.Starting);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_1);
        __writer.Write(this.IntroSprites);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_2);
        __writer.Write(this.Suits);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_3);
        __writer.Write(this.Charge);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_4);
        __writer.Write(this.HyperBeamSuit);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_5);
        __writer.Write(this.FullBodyCycles);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_6);
        __writer.Write(this.Hurt);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_7);
        __writer.Write(this.Visor);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_8);
        __writer.Write(this.BeamPalettes);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_9);
        __writer.Write(this.CrystalFlash);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_10);
        __writer.Write(this.HyperBeamCycle);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_11);
        __writer.Write(this.Death);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_12);
        __writer.Write(this.PaletteFx);
        // The plain-name block always follows the argument block. The reader delegate registered
        // in __StateRegister builds the record back from this layout.
        this.__StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(__writer);
    }

    /// <summary>
    /// Writes the 13 members under their plain-name descriptors, in the same member order as the
    /// argument block above and the visitor below.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(13);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_0);
        __writer.Write(this.Starting);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_1);
        __writer.Write(this.IntroSprites);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_2);
        __writer.Write(this.Suits);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_3);
        __writer.Write(this.Charge);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_4);
        __writer.Write(this.HyperBeamSuit);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_5);
        __writer.Write(this.FullBodyCycles);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_6);
        __writer.Write(this.Hurt);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_7);
        __writer.Write(this.Visor);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_8);
        __writer.Write(this.BeamPalettes);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_9);
        __writer.Write(this.CrystalFlash);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_10);
        __writer.Write(this.HyperBeamCycle);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_11);
        __writer.Write(this.Death);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_12);
        __writer.Write(this.PaletteFx);
    }

    /// <summary>
    /// Hands each of the 13 members to the visitor as a child. Each is keyed by the same plain-name
    /// descriptor the writer uses, so visitors and writers meet the members in matching order.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_0, this.Starting);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_1, this.IntroSprites);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_2, this.Suits);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_3, this.Charge);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_4, this.HyperBeamSuit);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_5, this.FullBodyCycles);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_6, this.Hurt);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_7, this.Visor);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_8, this.BeamPalettes);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_9, this.CrystalFlash);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_10, this.HyperBeamCycle);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_11, this.Death);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_12, this.PaletteFx);
    }

    /// <summary>
    /// This is the visit entry registered in __StateRegister, and all it does is forward to the
    /// own-member visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(__visitor);
    }

    /// <summary>
    /// Lets a caller that holds the record only as an IStateGraphNode describe its type, by
    /// deferring to the static __StateRegister.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers the record's node along with the types its members and static lists use. These are
    /// the RgbColor sequence that IntroSprites is, and the SamusSuit and SamusHurtColorVariant
    /// enums with the sequences that back SuitShadeOrder and HurtShadeOrder.
    /// </summary>
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops here and registers neither the node nor any
        // of the enum and sequence types below.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Samus.SamusShadeSources)))
        {
            return;
        }
        // The node pairs the type's full name with three delegates. The writer uses the
        // restore-order method, the reader builds a new record through the constructor taking the
        // reader and default, and the visitor walks the members.
        __registry.Node(
            new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusShadeSources"),
            (SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.AssetExtraction.Samus.SamusShadeSources __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(__writer),
            (SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.AssetExtraction.Samus.SamusShadeSources(__reader, default),
            (global::SuperMetroid.AssetExtraction.Samus.SamusShadeSources __value, SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_SamusShadeSources(__visitor));
        __registry.Sequence<global::SuperMetroid.Core.Assets.RgbColor>();
        // flags: false registers both enums as plain value sets rather than bit combinations.
        __registry.Enum<global::SuperMetroid.Core.Samus.Colours.SamusSuit>(
            new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Colours.SamusSuit"),
            flags: false);
        __registry.Sequence<global::SuperMetroid.Core.Samus.Colours.SamusSuit>();
        __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant>(
            new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant"),
            flags: false);
        __registry.Sequence<global::SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant>();
    }

    /// <summary>
    /// Each field descriptor pairs the declaring type's full name with a member name. The suffixes
    /// _0 to _12 follow the record's member order, from Starting through PaletteFx.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_0 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "Starting");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_1 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "IntroSprites");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_2 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "Suits");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_3 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "Charge");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_4 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "HyperBeamSuit");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_5 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "FullBodyCycles");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_6 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "Hurt");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_7 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "Visor");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_8 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "BeamPalettes");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_9 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "CrystalFlash");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_10 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "HyperBeamCycle");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_11 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "Death");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_12 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "PaletteFx");
    /// <summary>
    /// The argument descriptors reuse the member names wrapped in parentheses. This keeps them
    /// apart from the plain-name descriptors, since both sets appear in one restore-order write.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_0 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(Starting)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_1 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(IntroSprites)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_2 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(Suits)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_3 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(Charge)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_4 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(HyperBeamSuit)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_5 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(FullBodyCycles)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_6 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(Hurt)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_7 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(Visor)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_8 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(BeamPalettes)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_9 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(CrystalFlash)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_10 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(HyperBeamCycle)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_11 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(Death)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusShadeSources_12 = new(
        "SuperMetroid.AssetExtraction.Samus.SamusShadeSources",
        "(PaletteFx)");

    /// <summary>
    /// Builds a fresh shade list on each call, appending in a fixed order. First come the starting
    /// and intro loadouts and three fixed-colour overrides. Then the suit, charge, Hyper-beam,
    /// hyper-shot, full-body, hurt, visor, beam, Crystal Flash, Hyper-beam cycle, death and
    /// white-out shades follow. Intro sprite fades and palette-effect shades come last. A source
    /// with no palettes or steps adds nothing to its group.
    /// </summary>
    internal IReadOnlyList<SheetShade> Shades()
    {
        // The intro loadout is cut from the intro sprite palettes: Skip(64).Take(16) gives entries
        // 64 to 79 for the suit, and Skip(96).Take(16) gives entries 96 to 111 for the beams. If
        // IntroSprites holds fewer than 80 or 112 entries, Take returns a shorter run, which the
        // 16-colour check in Suit or Beams rejects. The glow covers Range(65, 15), which is
        // indices 65 through 79.
        var shades = new List<SheetShade>
        {
            Suit(SamusShades.StartingSuit, Starting.SamusSuit),
            Beams(SamusShades.StartingBeams, Starting.SamusBeams),
            Suit(
                SamusShades.IntroSuit,
                IntroSprites.Skip(64).Take(16).ToArray().AsSpan()),
            Beams(
                SamusShades.IntroBeams,
                IntroSprites.Skip(96).Take(16).ToArray().AsSpan()),
            SheetShade.Of(SamusShades.ChargedShotGlow, Enumerable.Range(65, 15), _ => ChargedShotGlowColour),
            SheetShade.Of(SamusShades.DoorCompletionVisor, [68], _ => DoorCompletionVisorColour),
            SheetShade.Of(SamusShades.GrappleFiringFlare, [95], _ => GrappleFiringFlareColour),
        };
        // Each suit in SuitShadeOrder yields one 16-colour shade. Colour n comes from
        // Suits.Resolve(suit, n) and lands on palette index 64 + n.
        foreach (var suit in SuitShadeOrder)
            shades.Add(Suit(SamusShades.Suit(suit), Colours(colour => Suits.Resolve(suit, colour))));
        // Adds one suit shade per charge palette, in the order Charge.Palettes yields them.
        foreach (var palette in Charge.Palettes)
            shades.Add(Suit(SamusShades.Charge(palette), Colours(colour => Charge.Resolve(palette, colour))));
        // Both the Hyper-beam suit and hyper-shot shades come from SamusShades step lists. Each
        // shade's own Step is passed to its resolver, HyperBeamSuit.Resolve or
        // Charge.ResolveHyperStep.
        foreach (var shade in SamusShades.HyperBeamSuit)
            shades.Add(Suit(shade, Colours(colour => HyperBeamSuit.Resolve(shade.Step, colour))));
        foreach (var shade in SamusShades.HyperShot)
            shades.Add(Suit(shade, Colours(colour => Charge.ResolveHyperStep(shade.Step, colour))));
        foreach (var palette in FullBodyCycles.Palettes)
            shades.Add(Suit(SamusShades.FullBodyCycle(palette), Colours(colour => FullBodyCycles.Resolve(palette, colour))));
        foreach (var variant in HurtShadeOrder)
            shades.Add(Suit(SamusShades.Hurt(variant), Colours(colour => Hurt.Resolve(variant, colour))));
        // The X-ray widening and visor-cycle shades override only palette index 68, with one
        // colour per step. The lambda ignores the index and captures the per-iteration shade, so
        // each shade keeps its own step even if SheetShade.Of calls the lambda later.
        foreach (var shade in SamusShades.XrayWideningVisor)
            shades.Add(SheetShade.Of(shade, [68], _ => Visor.XrayWidening(shade.Step)));
        foreach (var shade in SamusShades.VisorCycle)
            shades.Add(SheetShade.Of(shade, [68], _ => Visor.Cycle(shade.Step)));
        // SamusBeamColours.Of picks each shown beam's colours from BeamPalettes, and Beams still
        // requires exactly 16 of them.
        foreach (var beam in SamusBeamColours.Shown)
            shades.Add(Beams(SamusShades.Beam(beam), SamusBeamColours.Of(beam, BeamPalettes)));
        // Crystal Flash body colours fill a 10-colour run at 96, covering 96 to 105. The bubble's
        // 6 colours follow at 106 to 111, so together the two runs span the same 16 slots as a
        // beam shade.
        foreach (var shade in SamusShades.CrystalFlashBody)
        {
            shades.Add(SheetShade.Run(
                shade,
                96,
                Enumerable.Range(0, 10).Select(colour => CrystalFlash.ResolveBody(shade.Step, colour)).ToArray()));
        }
        foreach (var shade in SamusShades.CrystalFlashBubble)
        {
            shades.Add(SheetShade.Run(
                shade,
                106,
                Enumerable.Range(0, 6).Select(colour => CrystalFlash.ResolveBubble(shade.Step, colour)).ToArray()));
        }
        // Each Hyper-beam cycle frame is placed as a run starting at index 97, one past 96. Its
        // length is whatever Frame returns, since nothing here checks it.
        foreach (var shade in SamusShades.HyperBeamCycle)
        {
            shades.Add(SheetShade.Run(
                shade,
                97,
                HyperBeamCycle.Frame(shade.Step).AsSpan()));
        }
        // For every death step, each suit in SuitShadeOrder gets a suited shade at 64 to 79. One
        // suitless shade is then written as a 16-colour run at 112, covering 112 to 127.
        foreach (var shown in SamusDeathShade.All)
        {
            foreach (var suit in SuitShadeOrder)
                shades.Add(Suit(SamusShades.DeathSuit(suit, shown), Colours(colour => Death.SuitedColor(suit, shown.Step, colour))));
            shades.Add(SheetShade.Run(SamusShades.DeathSuitless(shown), 112, Colours(colour => Death.SuitlessColor(shown.Step, colour))));
        }
        // The white-out colour is resolved once per step, outside the lambda. It is painted on 17
        // indices: 95, then Range(96, 16), which is 96 through 111.
        foreach (var shown in SamusWhiteoutShade.All)
        {
            var white = Death.WhiteoutColor(shown.Step);
            shades.Add(SheetShade.Of(SamusShades.DeathWhiteout(shown), [.. new List<int> { 95 }, .. Enumerable.Range(96, 16)], _ => white));
        }
        // The intro sprite fades and palette-effect shades are built by other types from the same
        // installed sources and appended after everything above.
        shades.AddRange(IntroSheetShades.SpriteFades(IntroSprites));
        shades.AddRange(PaletteFxSamusShades.Of(PaletteFx));
        return shades;
    }

    /// <summary>
    /// Places a 16-colour suit run at palette indices 64 to 79. A span of any other length fails
    /// Ensure.LengthEqual before SheetShade.Run is reached.
    /// </summary>
    private static SheetShade Suit(PictureShade shade, ReadOnlySpan<RgbColor> colours)
    {
        Ensure.LengthEqual(colours, 16, nameof(colours));
        return SheetShade.Run(shade, 64, colours);
    }

    /// <summary>
    /// Works like Suit but is anchored at 96, so a valid 16-colour span lands on indices 96 to 111.
    /// </summary>
    private static SheetShade Beams(PictureShade shade, ReadOnlySpan<RgbColor> colours)
    {
        Ensure.LengthEqual(colours, 16, nameof(colours));
        return SheetShade.Run(shade, 96, colours);
    }

    /// <summary>
    /// Calls the resolver once for each colour index from 0 through 15 and keeps the results in
    /// order, so element n is the resolver's answer for n. For example, Suits.Resolve(Power, 3)
    /// ends up at palette index 67 once the array is passed to Suit.
    /// </summary>
    private static RgbColor[] Colours(Func<int, RgbColor> colour) =>
        Enumerable.Range(0, 16).Select(colour).ToArray();
}
