/*
 * Holds a named room background with a view setting and a set of entry doors that get their own
 * picture, and chooses the picture for a given entry door. The remaining members save and restore
 * it through a state graph. __StateRegister registers a writer callback, a factory that calls the
 * private reader constructor, and a visitor. Writing and reading walk the same three fields, Name,
 * View and PictureDoors, in the same order, while visiting covers only Name and PictureDoors.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;

using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A named background rendered behind a room.
/// </summary>
public sealed partial class LibraryBackground
    : IStateGraphNode
{
    /// <summary>
    /// These field descriptors are shared by the writer, the reader constructor and the visitor, so
    /// each field gets the same key whether it is saved, restored or visited.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_0 = new StateGraphField("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground", "Name");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_1 = new StateGraphField("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground", "View");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_2 = new StateGraphField("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground", "PictureDoors");
    public LibraryBackground(string name, LibraryBackgroundView view,
        IEnumerable<DoorDefinition> pictureDoors)
    {
        // A null or empty name throws here. View is stored as given and is not checked.
        ArgumentException.ThrowIfNullOrEmpty(name);

        Name = name;
        View = view;
        // ToArray makes one private copy of the sequence, and AsImmutableArray wraps that array
        // without copying it again. Since nothing else holds the array, the wrapped contents
        // cannot change later.
        PictureDoors = ImmutableCollectionsMarshal.AsImmutableArray(Ensure.NotNull(pictureDoors).ToArray());

        // Duplicates are found with DoorDefinition's default equality. For example, [A, B, A] has
        // 2 distinct doors against a length of 3, so it throws. An empty list passes because 0
        // equals 0.
        if (PictureDoors.Distinct().Count() != PictureDoors.Length)
        {
            throw new ArgumentException(
                $"Library background {name} names an entry door twice.", nameof(pictureDoors));
        }
    }

    /// <summary>
    /// The label the background is listed under.
    /// </summary>
    public string Name { get; }

    public LibraryBackgroundView View { get; }

    /// <summary>
    /// The doors through which an entry draws a picture of its own; every other entry sees
    /// the ordinary picture. <see cref="PictureFor"/> reads off it.
    /// </summary>
    public ImmutableArray<DoorDefinition> PictureDoors { get; }

    /// <summary>The picture a player entering through <paramref name="entry"/> sees.</summary>
    public LibraryBackgroundPicture PictureFor(DoorDefinition entry) =>
        PictureDoors.Contains(Ensure.NotNull(entry))
            ? LibraryBackgroundPicture.Of(entry)
            : LibraryBackgroundPicture.Ordinary;

    /// <summary>
    /// Returns the label, which is never null or empty when the object comes from the public
    /// constructor.
    /// </summary>
    public override string ToString() => this.Name;
    /// <summary>
    /// This is the write callback registered in __StateRegister. It delegates to the writer for
    /// this type's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(__writer);
    }

    /// <summary>
    /// The explicit interface member forwards to the static registration, so describing any
    /// instance registers the type as a whole.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, none of the registrations below are made.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground))) return;
        // The node callbacks are the writer, a factory that calls the private reader constructor
        // with a default restore value, and the visitor.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(__writer), __reader => new global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(__visitor));
        // The enum type of View and the array type of PictureDoors are registered here: these are
        // the non-string field types that the writer emits.
        __registry.Enum<global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView"), false);
        __registry.ImmutableArray<global::SuperMetroid.Core.Rooms.Doors.DoorDefinition>();
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(IStateGraphWriter __writer)
    {
        global::System.Diagnostics.Debug.Assert(__writer is not null);
        // The count of 3 must equal the number of Field/Write pairs below and the count in the
        // reader constructor.
        int __field_count = 3;
        __writer.Fields(__field_count);
        // The write order Name, View, PictureDoors must match the order in which the reader
        // constructor reads them.
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_0);
        __writer.Write(this.Name);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_1);
        __writer.WriteEnum(this.View);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_2);
        __writer.WriteValue(this.PictureDoors);
    }


    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(IStateGraphVisitor __visitor)
    {
        global::System.Diagnostics.Debug.Assert(__visitor is not null);
        // View is not passed to the visitor, so only Name and PictureDoors are reported as
        // children.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_0, this.Name);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_2, this.PictureDoors);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground(__visitor);
    }


    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private LibraryBackground(IStateGraphReader __reader, StateGraphRestore __restore = default)
    {
        // The instance is handed to the reader before any field is read.
        __reader.Created(this);

        int __field_count = 3;
        __reader.Fields(__field_count);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_0);
        this.Name = __reader.Read<System.String>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_1);
        View = __reader.ReadEnum<global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Backgrounds_LibraryBackground_2);
        // Restored values bypass the public constructor's checks, so an empty name or duplicate
        // doors are not rejected here.
        PictureDoors = __reader.Read<System.Collections.Immutable.ImmutableArray<global::SuperMetroid.Core.Rooms.Doors.DoorDefinition>>();
    }
}
