using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>A tileset's room floor: the affine floor frame, plus the pictures
/// of the Ceres door's surface actors.</summary>
/// <remarks>
/// A room's floor is a sprite frame (<see cref="SpriteSheetFrame"/>) of the sheet, named
/// <see cref="FloorFrameName"/>, carried into an <see cref="AffineFloor"/>.
/// The picture half is the Ceres door's surface actors: <see cref="Picture"/> reads each one's
/// own frame from the sheet, named by <see cref="PictureNameOf"/>; the resting actors the sheet
/// holds a picture for are named by <see cref="RestingNameOf"/>.
/// </remarks>
public sealed partial class RoomFloorSheet : IStateGraphNode
{
    /// <summary>The name of the floor frame in the sheet.</summary>
    public const string FloorFrameName = "floor";

    /// <summary>
    /// Maps each actor to the picture whose resting frame the sheet holds. Pictures with no resting
    /// frame are left out, so a lookup can miss.
    /// </summary>
    public IReadOnlyDictionary<CeresFloorActor, CeresFloorActorPicture> Resting { get; }

    /// <summary>Creates a floor sheet for the tileset whose graphics set names the sheet.</summary>
    /// <exception cref="InvalidDataException"><paramref name="sheet"/> does not hold the floor frame or one of the pictures.</exception>
    public RoomFloorSheet(TilesetDefinition tileset, SpriteSheet sheet)
    {
        Tileset = tileset;
        Sheet = Ensure.NotNull(sheet, nameof(sheet));
        // The floor frame must exist; a sheet without it fails here before any picture is read.
        Floor = new AffineFloor(sheet.Frame(FloorFrameName));
        // Unlike resting frames, every picture value needs its frame in the sheet; a missing one
        // fails construction.
        pictures = new IdentityTable<CeresFloorActorPicture, SpriteSheetFrame>(frame => sheet.Frame(PictureNameOf(frame)));
        // ToDictionary throws if two pictures map to the same actor through CeresFloorActors.Of,
        // so each actor may have at most one resting picture.
        Resting = Enum.GetValues<CeresFloorActorPicture>().Where(frame => sheet.HoldsPicture(RestingNameOf(frame))).ToDictionary(CeresFloorActors.Of, frame => frame);
    }

    /// <summary>The sheet name of the Ceres door's resting surface actor picture.</summary>
    public static string RestingNameOf(CeresFloorActorPicture frame)
    {
        // For a key "X" this gives "Ceres.Resting.X", beside PictureNameOf's "Ceres.X" for the
        // same picture.
        return "Ceres.Resting." + CeresFloorActorPictureKeys.Installed.Of(frame);
    }

    /// <summary>The tileset whose graphics set names this floor's sheet.</summary>
    public TilesetDefinition Tileset { get; }

    /// <summary>The floor sheet's name, <c>Floor.</c>-prefixed to stay apart from the block sheet
    /// (<see cref="RoomBlockSheet.NameOf"/>).</summary>
    public string Name => NameOf(Tileset);

    /// <summary>The sprite sheet holding <see cref="FloorFrameName"/> and the Ceres door's
    /// surface actor pictures (<see cref="PictureNameOf"/>).</summary>
    public SpriteSheet Sheet { get; }

    /// <summary>The picture of one Ceres door surface actor — its own frame in <see cref="Sheet"/>,
    /// under <see cref="PictureNameOf"/>.</summary>
    public SpriteSheetFrame Picture(CeresFloorActorPicture frame) => pictures[frame];

    /// <summary>The floor built from the sheet's floor frame.</summary>
    public AffineFloor Floor { get; }

    /// <summary>The floor sheet's name of the sheet living in <paramref name="tileset"/>'s
    /// graphics set.</summary>
    public static string NameOf(TilesetDefinition tileset) => "Floor." + RoomBlockSheet.NameOf(tileset);

    /// <summary>The name of the picture of one Ceres door surface actor in the floor sheet.</summary>
    public static string PictureNameOf(CeresFloorActorPicture frame) => "Ceres." + CeresFloorActorPictureKeys.Installed.Of(frame);

    /// <summary>Per-actor pictures, filled at construction.</summary>
    private readonly IdentityTable<CeresFloorActorPicture, SpriteSheetFrame> pictures;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(IStateGraphWriter __writer)
    {
        // Five fields in this order. The restoring constructor reads pictures, Resting, Tileset,
        // Sheet, Floor in the same sequence.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_0);
        __writer.Write(pictures);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_1);
        // Resting is saved as built rather than recomputed from the sheet on restore.
        __writer.Write(Resting);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_2);
        __writer.WriteValue(Tileset);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_3);
        __writer.Write(Sheet);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_4);
        __writer.Write(Floor);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(IStateGraphVisitor __visitor)
    {
        // Tileset is written by value and is not visited; the other four fields are reported as
        // children.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_0, this.pictures);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_1, this.Resting);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_3, this.Sheet);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_4, this.Floor);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomFloorSheet(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_0);
        // Restore takes the table and Resting as saved and does not check the sheet for their
        // frames again.
        pictures = __reader.Read<IdentityTable<CeresFloorActorPicture, SpriteSheetFrame>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_1);
        Resting = __reader.Read<IReadOnlyDictionary<CeresFloorActor, CeresFloorActorPicture>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_2);
        Tileset = __reader.Read<TilesetDefinition>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_3);
        Sheet = __reader.Read<SpriteSheet>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_4);
        Floor = __reader.Read<AffineFloor>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomFloorSheet))) {
            return;
        }
        __registry.Node<RoomFloorSheet>(
            new StateGraphName("SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet", Array.Empty<Type>()),
            (IStateGraphWriter __writer, RoomFloorSheet __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(__writer),
            (IStateGraphReader __reader) => new RoomFloorSheet(__reader, default(StateGraphRestore)),
            (RoomFloorSheet __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet(__visitor),
            null);
        // The enum, table and map types used by pictures and Resting are registered along with
        // this node so its fields can be written and read.
        __registry.Enum<CeresFloorActorPicture>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPicture", Array.Empty<Type>()), false);
        IdentityTable<CeresFloorActorPicture, SpriteSheetFrame>.__StateRegister(__registry);
        __registry.Enum<CeresFloorActor>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActor", Array.Empty<Type>()), false);
        __registry.Map<CeresFloorActor, CeresFloorActorPicture>();
    }

    /// <summary>
    /// The stored name is the private field's name, tied to the literal rather than the field
    /// itself.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet", "pictures");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet", "Resting");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_2 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet", "Tileset");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_3 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet", "Sheet");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomFloorSheet_4 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet", "Floor");
}
