/*
 * Gives the record of the ending's restored fades and colour effects a place in the state graph:
 * it describes both arrays, writes them out, visits them, and registers how to rebuild the record.
 * Registration connects three static delegates to the record's private helpers. The writer
 * delegate emits the restore order. The reader delegate constructs a record from the reader. The
 * visitor delegate walks the two arrays as children.
 */
using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
internal sealed partial record EndingRestoredEffects(
    ImmutableArray<EndingFade> Fades,
    ImmutableArray<ColourEffectColours> ColourEffects) : IStateGraphNode
{
    /// <summary>
    /// Each descriptor pairs the record's full type name with a member name. The plain pair labels
    /// the record's own properties. The bracketed pair below labels the same values when they are
    /// written as constructor arguments.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects", "Fades");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects", "ColourEffects");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects", "(Fades)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects", "(ColourEffects)");
    /// <summary>
    /// Writes both values twice. The first two-field block holds the constructor arguments. The
    /// own-field writer then adds a second two-field block with the properties. A reader therefore
    /// meets the argument values before the own state.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_0);
        __writer.WriteValue(Fades);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_1);
        __writer.WriteValue(ColourEffects);
        __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(IStateGraphWriter __writer)
    {
        // The declared count of 2 must match the number of Field and WriteValue pairs that follow.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_0);
        __writer.WriteValue(Fades);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_1);
        __writer.WriteValue(ColourEffects);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(IStateGraphVisitor __visitor)
    {
        // Reports each array as a child under its own-field descriptor, in the same order the own
        // fields are written.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_0, Fades);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects_1, ColourEffects);
    }
    private void __StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(__visitor);
    }

    /// <summary>
    /// Describing the record through the interface only runs the static registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops before registering the node or its element
        // types.
        if (!__registry.Begin(typeof(EndingRestoredEffects)))
        {
            return;
        }

        // The node registration takes three static delegates. One writes in restore order. One
        // rebuilds the record by passing the reader and a default restore value to the record's
        // reader constructor. One visits the children.
        __registry.Node<EndingRestoredEffects>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(__writer);
        }, static __reader =>
        {
            return new global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingRestoredEffects(__visitor);
        });
        // The element enums and their immutable-array types are registered as well, so the types
        // of both properties are known to the registry.
        __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade"));
        __registry.ImmutableArray<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade>();
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"));
        __registry.ImmutableArray<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
    }
}
