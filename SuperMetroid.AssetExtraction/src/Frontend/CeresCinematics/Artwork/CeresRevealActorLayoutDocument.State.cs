/*
 * Describes CeresRevealActorLayoutDocument to the state graph so it can be written, read back and
 * walked. Writing and reading both go through two fields in the same order: Version as a scalar
 * int, then Actors as a placement array. Each field is named by a static descriptor before its
 * value. The private reader constructor announces the instance with Created before any field is
 * read. The visitor reports only Actors, and __StateRegister, reached through Describe, ties the
 * writer, reader and visitor to the type's name.
 */
#nullable enable

using global::System.Collections.Generic;
using global::System.Collections.Immutable;
using global::System.Runtime.CompilerServices;
using global::SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

#pragma warning disable
partial record CeresRevealActorLayoutDocument
{
    /// <summary>
    /// Descriptors pair the type's full name with a property name; the writer and reader each pass
    /// the same descriptor before its value, so they must stay in step.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_0 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutDocument", "Version");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_1 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutDocument", "Actors");

    /// <summary>
    /// The registered write delegate lands here, and it writes only this record's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count of 2 must match the reader's Fields(2) and the two Field and value pairs
        // below; a new property needs a matching change on both sides, in the same order.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_0);
        __writer.WriteScalar<int>(this.Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_1);
        __writer.Write(this.Actors);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Version is a scalar, so Actors is the only child handed to the visitor.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_1, this.Actors);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(__visitor);
    }

    public CeresRevealActorLayoutDocument() : base()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor build the record without an object initializer,
    /// because it assigns both required properties itself.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private CeresRevealActorLayoutDocument(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any of its fields are read.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_0);
        this.Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument_1);
        // Actors comes back as a CeresRevealActorPlacement array, the array type registered in
        // __StateRegister.
        this.Actors = __reader.Read<global::SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacement[]>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        CeresRevealActorLayoutDocument.__StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered for this type in this call.
        if (!__registry.Begin(typeof(CeresRevealActorLayoutDocument)))
        {
            return;
        }

        // The reader delegate passes default for the restore argument; the writer and visitor
        // delegates forward to the private methods above.
        __registry.Node<CeresRevealActorLayoutDocument>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutDocument"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(__writer), __reader => new CeresRevealActorLayoutDocument(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresRevealActorLayoutDocument(__visitor));
        // The Actors field needs its array type known to the registry as well.
        __registry.Array<global::SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacement>();
    }
}
