/*
 * Builds, when the type initialises, a table from each colour effect's name to the actor
 * colourings and scenery the ending shows that effect under, and answers lookups against it.
 * Listed walks every load, fade and flash value, the logo crossfade, and each colour group the
 * colour effects show. It turns each authored EndingEffectOwners into a ShadeOwners pair of frozen
 * sets, keyed by the shade's Effect string. Shows finds a shade's owners through that string and
 * tests membership, while ColouringOf maps a drawn shade back to the EndingSpriteColouring it
 * belongs to. A gap or a clash in the listings throws while the static fields initialise, so no
 * lookup ever runs against a partial table.
 */
using System.Collections.Frozen;
using System.IO;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// Which of the canon's colour effects show each shade the ending authors, paired with
/// the owners the sibling listings authored. A shade naming an effect no listing owns is
/// a grammar fault - no fallback shows one.
/// </summary>
internal static partial class EndingColourOwners
{
    private sealed partial record ShadeOwners(FrozenSet<EndingSpriteColouring> Actors, FrozenSet<EndingScenery> Scenery) : IStateGraphNode
    {
        /// <summary>
        /// Names the Actors member for the state graph; the visitor and the own-field write both
        /// use it.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners+ShadeOwners", "Actors");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners+ShadeOwners", "Scenery");

// restore-order fields
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners+ShadeOwners", "(Actors)");

/// <summary>
/// Restore-order names are the positional arguments in parentheses, so the argument block stays
/// apart from the same values written again under their plain member names.
/// </summary>
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners+ShadeOwners", "(Scenery)");

/// <summary>
/// Writes both constructor arguments first, then calls WriteOwn, so each set goes out twice: once
/// under its argument name and once under its member name. Each Fields count matches the two Field
/// and Write pairs that follow it.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(IStateGraphWriter __writer)
{
    __writer.Fields(2);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_0);
    __writer.Write(this.Actors);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_1);
    __writer.Write(this.Scenery);
    this.__StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(__writer);
}

/// <summary>
/// Writes the two sets under their plain member names; it is reached only from the restore-order
/// write above.
/// </summary>
private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(IStateGraphWriter __writer)
{
    __writer.Fields(2);
    __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_0);
    __writer.Write(this.Actors);
    __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_1);
    __writer.Write(this.Scenery);
}

/// <summary>
/// Reports both frozen sets as children of this node, in the same order as they are written.
/// </summary>
private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(IStateGraphVisitor __visitor)
{
    __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_0, this.Actors);
    __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners_1, this.Scenery);
}

private void __StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(IStateGraphVisitor __visitor)
{
    this.__StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(__visitor);
}

    /// <summary>
    /// Describing a node defers to the type's static registration, so instances and the containing
    /// class register the same way.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns at once and registers nothing more.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners.ShadeOwners)))
        {
            return;
        }
        // Ties the record to the writer, to a reader that rebuilds it through the (reader,
        // default) constructor, and to the visitor above.
        __registry.Node<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners.ShadeOwners>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners+ShadeOwners"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(__writer);
        }, (__reader) =>
        {
            
return new global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners.ShadeOwners(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingColourOwners_ShadeOwners(__visitor);
        }, null);
        // The element enums and their frozen sets are registered because the two members are of
        // these types.
        __registry.Enum<EndingSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"), false);
        __registry.FrozenSet<EndingSpriteColouring>();
        __registry.Enum<EndingScenery>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery"), false);
        __registry.FrozenSet<EndingScenery>();
    }
}

    /// <summary>
    /// Static initialisers run in textual order, so this table is built before Colourings. Any
    /// InvalidDataException or duplicate-key error in Listed surfaces as a
    /// TypeInitializationException on the first use of the class.
    /// </summary>
    private static readonly FrozenDictionary<string, ShadeOwners> ByEffect = Listed();

    /// <summary>
    /// Keys each EndingSpriteColouring value by the shade EndingShades.Drawn gives for it;
    /// ColouringOf reads this table in reverse of Drawn.
    /// </summary>
    private static readonly FrozenDictionary<PictureShade, EndingSpriteColouring> Colourings = Enum.GetValues<EndingSpriteColouring>()
        .ToFrozenDictionary(EndingShades.Drawn);

    private static FrozenDictionary<string, ShadeOwners> Listed()
    {
        // Ordinal comparison matches the frozen copy made at the end, so keys compare byte for
        // byte.
        var listed = new Dictionary<string, ShadeOwners>(StringComparer.Ordinal);

        void Lift(PictureShade shade, EndingEffectOwners owners)
        {
            // Dictionary.Add throws on a repeated key, so two listings that resolve to the same
            // Effect string fail initialisation instead of one silently replacing the other.
            listed.Add(shade.Effect, new ShadeOwners(owners.Actors.ToFrozenSet(), owners.Scenery.ToFrozenSet()));
        }

        // Every enum value must have an entry; Required throws for the first one that is missing.
        foreach (var load in Enum.GetValues<EndingColourLoad>())
        {
            Lift(EndingShades.Loaded(load), Required(EndingColourOwnerDefinitions.Loads, load));
        }

        foreach (var fade in Enum.GetValues<EndingFade>())
        {
            // Only the shade built with 0 is made. Its Effect string becomes the key, and OwnersOf
            // later matches shades by Effect alone.
            Lift(EndingShades.Faded(fade, 0), Required(EndingColourOwnerDefinitions.Fades, fade));
        }

        foreach (var flash in Enum.GetValues<EndingFlash>())
        {
            Lift(EndingShades.Flashed(flash), Required(EndingColourOwnerDefinitions.Flashes, flash));
        }

        // The logo crossfade has a single owners record, so it bypasses Required and is keyed by
        // its First step's shade.
        Lift(EndingShades.LogoCrossfade(EndingLogoCrossfadeStep.First), EndingColourOwnerDefinitions.LogoCrossfade);

        var shown = ColourEffectShownFrames.ShownBy(ColourEffectListedOrders.Effects);

        foreach (var group in EndingColourOwnerDefinitions.ColourEffects)
        {
            // Collects each effect name that shows this group's colours, once each. For example,
            // shown entries with effects A, A and B yield [A, B], and group.Value is lifted under
            // both.
            var effects = shown.Where(shown => shown.Colours == group.Key)
                .Select(shown => shown.Frame.Effect)
                .Distinct()
                .ToArray();

            // A group that no colour effect shows is authored data with nowhere to go, so it is
            // rejected rather than dropped.
            if (effects.Length is 0)
            {
                throw new InvalidDataException($"The ending lists what {group.Key} is authored for, which no colour effect shows.");
            }

            foreach (var effect in effects)
            {
                Lift(ColourEffectShades.Of(group.Key, new ColourEffectFrame(effect, 0)), group.Value);
            }
        }

        return listed.ToFrozenDictionary(StringComparer.Ordinal);
    }

    /// <summary>
    /// Looks up the owners authored for one enum value, and throws InvalidDataException naming the
    /// value when the listing has none.
    /// </summary>
    private static EndingEffectOwners Required<TEffect>(FrozenDictionary<TEffect, EndingEffectOwners> listing, TEffect effect)
        where TEffect : struct, Enum =>
        listing.TryGetValue(effect, out var owners)
            ? owners
            : throw new InvalidDataException($"The ending's colour effect {effect} lists nothing it is authored for.");

    /// <summary>
    /// Shows reaches the table only through this method, so a shade whose Effect was never lifted
    /// throws InvalidDataException instead of answering false.
    /// </summary>
    private static ShadeOwners OwnersOf(PictureShade shade) =>
        ByEffect.TryGetValue(shade.Effect, out var owners)
            ? owners
            : throw new InvalidDataException($"Shade {shade.Key} is of no colour effect the ending shows.");

    /// <summary>
    /// Whether <paramref name="colouring"/> is one under which the ending shows
    /// <paramref name="shade"/>.
    /// </summary>
    internal static bool Shows(EndingSpriteColouring colouring, PictureShade shade) => OwnersOf(shade).Actors.Contains(colouring);

    /// <summary>
    /// Whether <paramref name="scenery"/> is one under which the ending shows
    /// <paramref name="shade"/>.
    /// </summary>
    internal static bool Shows(EndingScenery scenery, PictureShade shade) => OwnersOf(shade).Scenery.Contains(scenery);

    /// <summary>
    /// The colouring that very shade is.
    /// </summary>
    internal static EndingSpriteColouring ColouringOf(PictureShade drawn) =>
        Colourings.TryGetValue(drawn, out var colouring)
            ? colouring
            : throw new InvalidDataException($"Shade {drawn.Key} is no ending actor colouring's drawn shade.");
    /// <summary>
    /// Registers the class's name, the types of ByEffect and Colourings, and ShadeOwners. It then
    /// catalogues the two tables through lambdas that read the static fields.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners"));
        __registry.FrozenDictionary<string, ShadeOwners>();
        __registry.Enum<EndingSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"), false);
        __registry.FrozenDictionary<PictureShade, EndingSpriteColouring>();
        ShadeOwners.__StateRegister(__registry);
        __registry.FrozenDictionary<string, ShadeOwners>();
        __registry.Enum<EndingSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"), false);
        __registry.FrozenDictionary<PictureShade, EndingSpriteColouring>();
        __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners"), new StateGraphCatalogMember("ByEffect", () => ByEffect), new StateGraphCatalogMember("Colourings", () => Colourings));
    }

    /// <summary>
    /// Declared last, so Mark runs only after ByEffect and Colourings have been built; if Listed
    /// throws, Mark is never reached.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners));
}
