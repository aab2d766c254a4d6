/*
 * Holds the arm cannon artwork tables extracted for Samus and lets a state graph serializer save,
 * load and traverse them. The tables are a version number, per-pose integer values, a flat integer
 * drawing array, and per-direction cover sprite pieces and orientations. __StateRegister describes
 * the node and each member type to a registry and binds the write, read and visit delegates.
 * Writing passes through the restore-order method into the own-write method, which emits five
 * tagged fields in declaration order, and the private reader constructor reads them back in that
 * same order. Visiting reports the four collection members as children but not the scalar Version.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <remarks>
///    ✅  SamusArmCannonArtworkDocument  Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"<br/>
///         ✅  int                                            Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:Version"<br/>
///         ✅  Dictionary<SamusPoseId,int>                    Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:PoseDescriptors"<br/>
///              ❌  SamusPoseId                                        Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:PoseDescriptors"."Keys"."0"<br/>
///              ❌  int                                                Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:PoseDescriptors"."Values"."0"{int}<br/>
///         ✅  int[]                                          Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:DrawingData"<br/>
///              ❌  int                                                Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:DrawingData"."0"{int}<br/>
///         ✅  Dictionary<SamusProjectileDirection,SpriteVisualPiece>  Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:CoverAppearances"<br/>
///              ❌  SamusProjectileDirection                           Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:CoverAppearances"."Keys"."0"<br/>
///              ✅  SpriteVisualPiece                                  Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:CoverAppearances"."Values"."0"<br/>
///         ✅  Dictionary<SamusProjectileDirection,SamusArmCannonCoverOrientation>  Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:CoverOrientations"<br/>
///              ❌  SamusProjectileDirection                           Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:CoverOrientations"."Keys"."0"<br/>
///              ✅  SamusArmCannonCoverOrientation                     Path: "Samus_State_Root"."SamusArmCannonArtworkDocument"."SamusArmCannonArtworkDocument:CoverOrientations"."Values"."0"
/// </remarks>
public sealed partial record SamusArmCannonArtworkDocument
    : IStateGraphNode
{
    /// <summary>
    /// Version is stored as a plain scalar, so it is written with WriteScalar and is the one member
    /// the visitor does not report as a child.
    /// </summary>
    public required int Version { get; init; }
    /// <summary>
    /// Keyed by pose and written and read as a whole Dictionary&lt;SamusPoseId,int&gt;, a shape
    /// that __StateRegister registers together with the SamusPoseId enum.
    /// </summary>
    public required Dictionary<SamusPoseId, int> PoseDescriptors { get; init; }
    /// <summary>
    /// Serialized as a registered int[]; the record's generated equality compares this array by
    /// reference, not element by element.
    /// </summary>
    public required int[] DrawingData { get; init; }
    /// <summary>
    /// The two direction-keyed dictionaries are independent: nothing in this record requires them
    /// to hold the same set of SamusProjectileDirection keys.
    /// </summary>
    public required Dictionary<SamusProjectileDirection, SpriteVisualPiece> CoverAppearances { get; init; }
    /// <summary>
    /// Values are enum members, registered through Enum&lt;SamusArmCannonCoverOrientation&gt;
    /// before this dictionary shape is registered.
    /// </summary>
    public required Dictionary<SamusProjectileDirection, SamusArmCannonCoverOrientation> CoverOrientations { get; init; }

       //---------------
       private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument(IStateGraphWriter __writer)
       {
           // Restore order uses declaration order until a node needs an explicit composite restore order.
           __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument(__writer);
       }

       //---------------
       private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument(IStateGraphWriter __writer)
       {
            // Declares the field count first; it must equal the five Field calls that follow and
            // the Fields(5) the reader constructor expects.
            __writer.Fields(5);
            // Each Field tag is followed by exactly one value write, and the pairs run 0 to 4 in
            // declaration order, the same order the reader constructor consumes them.
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_0);
            // Scalar path, mirrored by ReadScalar<int> on the read side.
            __writer.WriteScalar(Version);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_1);
            // Collections go through Write, which handles them using the dictionary and array
            // shapes registered in __StateRegister.
            __writer.Write(PoseDescriptors);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_2);
            __writer.Write(DrawingData);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_3);
            __writer.Write(CoverAppearances);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_4);
            __writer.Write(CoverOrientations);
       }

       //---------------
       private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument(IStateGraphVisitor __visitor)
       {
           // Only graph children are reported, so Version is skipped; each child is paired with
           // the same field descriptor used when writing it.
           __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_1, PoseDescriptors);
           __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_2, DrawingData);
           __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_3, CoverAppearances);
           __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_4, CoverOrientations);
       }

       //---------------
       private void __StateVisit_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument(IStateGraphVisitor __visitor)
       {
           // The sole step is the own-member visit, since this record adds nothing else to
           // traverse.
           __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument(__visitor);
       }

       //---------------
       public SamusArmCannonArtworkDocument()
       {
       }

       //---------------
       [SetsRequiredMembers]
       private SamusArmCannonArtworkDocument(IStateGraphReader __reader, StateGraphRestore __restore)
       {
            // Registers the instance with the reader before any member is read, so the reader
            // already holds this object while it reads the nested dictionaries and array.
            __reader.Created(this);
            // Count and order must match the writer exactly; reordering either side alone would
            // pair values with the wrong fields.
            __reader.Fields(5);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_0);
            // Reads back the value written by WriteScalar, with the same int type.
            Version = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_1);
            // Type arguments must match the shapes registered in __StateRegister for the reader to
            // produce these collections.
            PoseDescriptors = __reader.Read<Dictionary<SamusPoseId, int>>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_2);
            DrawingData = __reader.Read<int[]>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_3);
            CoverAppearances = __reader.Read<Dictionary<SamusProjectileDirection, SpriteVisualPiece>>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_4);
            CoverOrientations = __reader.Read<Dictionary<SamusProjectileDirection, SamusArmCannonCoverOrientation>>();
       }

       //---------------
       void IStateGraphNode.Describe(IStateGraphRegistry __registry)
       {
           // The explicit interface member only forwards to the static registration, so describing
           // any instance registers the whole type.
           __StateRegister(__registry);
       }

       //---------------
       internal static void __StateRegister(IStateGraphRegistry __registry)
       {
           // When Begin returns false the method stops, so neither the node nor its member types
           // are registered by this call.
           if (!__registry.Begin (typeof (SamusArmCannonArtworkDocument)))
           {
               return;
           }
           // Binds three delegates. The writer enters through the restore-order method, the reader
           // builds a new instance through the private constructor with a default
           // StateGraphRestore, and the visitor calls the visit method.
           __registry.Node<SamusArmCannonArtworkDocument>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument"), static (IStateGraphWriter __writer, SamusArmCannonArtworkDocument __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument (__writer); }, static (IStateGraphReader __reader) => { return new SamusArmCannonArtworkDocument (__reader, default (StateGraphRestore)); }, static (SamusArmCannonArtworkDocument __value, IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument (__visitor); }, null);
           // After the node, each member's key and value types are registered with their fully
           // qualified enum names, followed by the collection shapes that use them.
           __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
           __registry.Dictionary<SamusPoseId,int>();
           // Registers the int[] shape used by DrawingData.
           __registry.Array<int>();
           __registry.Enum<SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"), false);
           __registry.Dictionary<SamusProjectileDirection,SpriteVisualPiece>();
           __registry.Enum<SamusArmCannonCoverOrientation>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientation"), false);
           __registry.Dictionary<SamusProjectileDirection,SamusArmCannonCoverOrientation>();
       }

       //---------------
       private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_0 = new StateGraphField(
               "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument",
               "Version"
        );
        /// <summary>
        /// Each descriptor pairs the owning type's full name with a property name; indices 1 to 4
        /// follow the property declaration order used by the writer, reader and visitor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_1 = new StateGraphField(
               "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument",
               "PoseDescriptors"
        );
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_2 = new StateGraphField(
               "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument",
               "DrawingData"
        );
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_3 = new StateGraphField(
               "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument",
               "CoverAppearances"
        );
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonArtworkDocument_4 = new StateGraphField(
               "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument",
               "CoverOrientations"
        );
}
