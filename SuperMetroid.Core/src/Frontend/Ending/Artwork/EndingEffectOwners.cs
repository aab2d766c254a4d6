/*
 * Holds one ending colour effect's authored owners as two immutable arrays: the actor colourings
 * it shows under and the scenery it is used with. EndingColourOwners.Listed copies both arrays
 * into frozen sets, so order and repeated entries here do not change its lookups. The state-graph
 * members write both arrays under their parenthesised argument names and again under their member
 * names, visit both as children, and rebuild the record through a reader constructor registered in
 * __StateRegister.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// One ending colour effect's record of which colourings show it and which scenery the
/// ending uses together with it.
/// </summary>
internal sealed partial record EndingEffectOwners(
    ImmutableArray<EndingSpriteColouring> Actors,
    ImmutableArray<EndingScenery> Scenery) : IStateGraphNode
{
    /// <summary>
    /// The plain member names are used by the own-field write and by the visitor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners", "Actors");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners", "Scenery");

    /// <summary>
    /// The parenthesised names mark the values as constructor arguments in the restore-order block.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners", "(Actors)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners", "(Scenery)");

    /// <summary>
    /// Sends the arguments first, then the same two arrays again through WriteOwn. Unlike
    /// ShadeOwners, the arrays go through WriteValue rather than Write.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_0);
        __writer.WriteValue(this.Actors);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_1);
        __writer.WriteValue(this.Scenery);
        this.__StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(__writer);
    }

    /// <summary>
    /// Each Fields(2) announces exactly the two Field and WriteValue pairs that follow it.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_0);
        __writer.WriteValue(this.Actors);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_1);
        __writer.WriteValue(this.Scenery);
    }

    /// <summary>
    /// Visits Actors before Scenery, the same order in which they are written.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_0, this.Actors);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners_1, this.Scenery);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Returns without registering when Begin reports false; otherwise it registers the node and
    /// its element types.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners)))
        {
            return;
        }
        // The reader lambda rebuilds the record through the (reader, default) constructor, and the
        // writer always uses the restore order.
        __registry.Node<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(__writer);
        }, (__reader) =>
        {
            return new global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingEffectOwners(__visitor);
        }, null);
        // Each array's enum element type is registered alongside its ImmutableArray form.
        __registry.Enum<EndingSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"), false);
        __registry.ImmutableArray<EndingSpriteColouring>();
        __registry.Enum<EndingScenery>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery"), false);
        __registry.ImmutableArray<EndingScenery>();
    }
}
