/*
 * Holds the exact RGB colour of the space behind the exploding planet for each colour-effect
 * frame, and answers lookups for it. The public constructor copies the given map into a frozen
 * dictionary. Of looks up a frame and throws when that frame is absent. The state-graph members
 * write that single dictionary as the object's only field, visit it as a child, and rebuild the
 * object from a reader through the private constructor.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// The exact RGB behind the exploding planet, once per colour-effect frame.
/// </summary>
public sealed partial class EndingSpaceBackdrops : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpaceBackdrops", "backdrops");

    private readonly FrozenDictionary<ColourEffectFrame, RgbColor> backdrops;

    public EndingSpaceBackdrops(IReadOnlyDictionary<ColourEffectFrame, RgbColor> backdrops)
    {
        // ToFrozenDictionary builds a new collection, so later edits to the caller's dictionary do
        // not reach the stored backdrops.
        this.backdrops = Ensure.NotNull(backdrops, nameof(backdrops)).ToFrozenDictionary();
    }

    /// <summary>The installed backdrop in a colour-effect frame.</summary>
    /// <exception cref="InvalidDataException">No backdrop was installed for that frame.</exception>
    public RgbColor Of(ColourEffectFrame frame)
    {
        // A missing frame is reported as bad installed data rather than answered with a default
        // colour.
        if (!backdrops.TryGetValue(frame, out RgbColor backdrop))
        {
            throw new InvalidDataException(
                $"Colour-effect frame {frame} of the space behind the exploding planet has no installed backdrop.");
        }

        return backdrop;
    }

    /// <summary>
    /// There is no block of constructor arguments, so the restore order is just the single own
    /// field.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(IStateGraphWriter __writer)
    {
        // One field is written, the whole dictionary, through Write rather than WriteValue.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops_0);
        __writer.Write(backdrops);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(IStateGraphVisitor __visitor)
    {
        // The dictionary is the only child reported to a visitor.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops_0, backdrops);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(__visitor);
    }

    /// <summary>
    /// Hands the new instance to the reader through Created before reading. It then reads the one
    /// field in the order the writer emitted it. The restore argument is not used here.
    /// </summary>
    [SetsRequiredMembers]
    private EndingSpaceBackdrops(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops_0);
        backdrops = __reader.Read<FrozenDictionary<ColourEffectFrame, RgbColor>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingSpaceBackdrops)))
        {
            return;
        }

        __registry.Node<EndingSpaceBackdrops>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpaceBackdrops"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(__writer);
        }, static __reader =>
        {
            // The reader delegate passes a default StateGraphRestore, which the private
            // constructor does not read.
            return new EndingSpaceBackdrops(__reader, default(StateGraphRestore));
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingSpaceBackdrops(__visitor);
        });
        // Registers the dictionary type that the field is written and read as.
        __registry.FrozenDictionary<ColourEffectFrame, RgbColor>();
    }
}
