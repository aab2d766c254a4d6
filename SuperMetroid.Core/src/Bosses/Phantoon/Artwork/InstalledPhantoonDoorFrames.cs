/*
 * Wraps the PhantoonDoorDraw frame images chosen for the Phantoon door and exposes them to
 * room-object code as a picture table keyed by the general RoomObjectDraw. The class also takes
 * part in the state graph. Its writer and reading constructor move the single Images field in the
 * same order, and its visitor reports Images as a child.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Phantoon.Artwork;

/// <summary>
/// Remembers the source art chosen for the Phantoon door's room object.
/// </summary>
public sealed partial class InstalledPhantoonDoorFrames : IRoomObjectFamilyPictures, IStateGraphNode
{
    internal InstalledPhantoonDoorFrames(RoomObjectFrameImages<PhantoonDoorDraw> images)
    {
        // The argument passes through Ensure.NotNull under the name "images" before it is stored.
        // Images is get-only, so it never changes after construction.
        Images = Ensure.NotNull(images, "images");
    }

    internal RoomObjectFrameImages<PhantoonDoorDraw> Images { get; }

    /// <summary>
    /// Builds a new dictionary on every access by mapping each PhantoonDoorDraw key through
    /// PhantoonDoorDraws.Family.Of. If two keys map to the same RoomObjectDraw, ToDictionary throws
    /// ArgumentException.
    /// </summary>
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage> IRoomObjectFamilyPictures.Pictures =>
        Images.All.ToDictionary(
            picture => (RoomObjectDraw)PhantoonDoorDraws.Family.Of(picture.Key),
            picture => picture.Value);

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(IStateGraphWriter __writer)
    {
        // The field count and field tag must match what the reading constructor expects, in the
        // same order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames_0);
        __writer.Write(Images);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames_0, Images);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(__visitor);
    }

    [SetsRequiredMembers]
    private InstalledPhantoonDoorFrames(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any field is read.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames_0);
        Images = __reader.Read<RoomObjectFrameImages<PhantoonDoorDraw>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(InstalledPhantoonDoorFrames)))
        {
            return;
        }

        // The registry receives a writer, a factory that uses the private reading constructor, a
        // visitor, and null as the final argument. The field's enum and image types are then
        // registered as well.
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.Artwork.InstalledPhantoonDoorFrames", []),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(__writer),
            __reader => new InstalledPhantoonDoorFrames(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames(__visitor),
            null);
        __registry.Enum<PhantoonDoorDraw>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw", []), false);
        RoomObjectFrameImages<PhantoonDoorDraw>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_Artwork_InstalledPhantoonDoorFrames_0 = new("SuperMetroid.Core.Bosses.Phantoon.Artwork.InstalledPhantoonDoorFrames", "Images");
}
