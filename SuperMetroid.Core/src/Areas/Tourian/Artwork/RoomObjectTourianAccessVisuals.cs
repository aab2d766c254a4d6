/*
 * Lets the state graph save, walk, restore and register a set of frame images for the Tourian
 * access room objects. Writing and visiting both handle the single Images field under one shared
 * field key. The restore constructor reads that field back in the order it was written.
 * Registration adds this node's write, create and visit callbacks, then registers the image set's
 * own type.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Tourian.Artwork;

/// <summary>
/// Supplies the frame images for the Tourian access room objects. Pictures exposes every entry from
/// Images, and Images is the only saved field.
/// </summary>
public sealed partial class RoomObjectTourianAccessVisuals : IRoomObjectFamilyPictures, IStateGraphNode {
    internal RoomObjectTourianAccessVisuals(
        RoomObjectFrameImages<RoomObjectDraw> images) {
        // Rejects a null image set when constructed normally; the restore constructor does not
        // repeat this check.
        Images = Ensure.NotNull(images);
    }
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage> IRoomObjectFamilyPictures.Pictures => Images.All;
    internal RoomObjectFrameImages<RoomObjectDraw> Images { get; }
    /// <summary>
    /// Writes only this class's own field; there is no base-class state to write first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(IStateGraphWriter __writer) {
        // The count of 1 and the single Field/Write pair must match Fields(1) and the read in the
        // restore constructor, so a new saved field means changing both places in the same order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals_0);
        __writer.Write(Images);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals_0, Images);
    }
    private void __StateVisit_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(__visitor);
    }
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomObjectTourianAccessVisuals(IStateGraphReader __reader, StateGraphRestore __restore) {
        // The instance is reported to the reader before its one field is read.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals_0);
        // Images is assigned from the reader as read, without the Ensure.NotNull check used by the
        // normal constructor.
        Images = __reader.Read<RoomObjectFrameImages<RoomObjectDraw>>();
    }
    /// <summary>
    /// Pairs the owning type's name with the field name. The writer, visitor and reader all pass
    /// this same key, which keeps their Field calls aligned.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals_0 = new StateGraphField("SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals", "Images");
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // When Begin returns false, the method returns at once, so neither this node nor the image
        // set's type is registered on that call.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals))) return;
        __registry.Node<global::SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(__writer),
            static __reader => new global::SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals(__reader, default(StateGraphRestore)),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Areas_Tourian_Artwork_RoomObjectTourianAccessVisuals(__visitor));
        // Also registers the generic image-set type that the Images field holds.
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameImages<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw>.__StateRegister(__registry);
    }
}
