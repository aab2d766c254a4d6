/*
 * Keeps one room background's resolved cell pictures between calls, and reads a cell's picture
 * from the block sheet again only when one of that cell's input selections has changed. Resolve
 * reads each input's current selection from the appearance and compares it with the value stored
 * in that cell's ChangingCell. It then stores the new value and builds the picture name from the
 * cell's picture and these values. Changed cells are written into a fresh copy of the cell array,
 * which then replaces the kept one, so an array already given to a plane is never written to
 * again. The remaining members describe the resolver and its nested record to a state-graph
 * registry, writer and visitor.
 */
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Resolves one room's designed background picture for the appearance it is to display.
/// Each cell's picture is looked up again only when one of the cell's input selections
/// has changed since the last resolve; a cell none of whose inputs selects anything is
/// left empty.
/// </summary>
public sealed partial class RoomBackgroundImageResolver : IStateGraphNode
{
    /// <summary>The sheet the cells' pictures are read from.</summary>
    private RoomBlockSheet sheet;

    /// <summary>Each of the picture's cells paired with its inputs' last witnessed values.</summary>
    private readonly ChangingCell[] changing;

    /// <summary>The pictures resolved at the last appearance, one per cell.</summary>
    private LayeredPicture[] cells;

    /// <summary>Whether the pictures have been resolved at least once.</summary>
    private bool resolved;

    /// <param name="image">The designed picture of the backgrounds this resolver answers for.</param>
    /// <param name="sheet">The sheet the cells' pictures are read from.</param>
    public RoomBackgroundImageResolver(RoomBackgroundImage image, RoomBlockSheet sheet)
    {
        this.sheet = sheet;
        // Each cell gets a values array as long as its inputs, with every entry starting as null;
        // Resolve overwrites these entries in place on every call.
        changing = image.Cells.Select(cell => new ChangingCell(cell, new string[cell.Inputs.Length])).ToArray();
        // Sized by CellCount and indexed by each cell's Cell value; every entry stays null until
        // the first Resolve.
        cells = new LayeredPicture[image.CellCount];
        Image = Ensure.NotNull(image, nameof(image));
    }

    /// <summary>The designed picture whose plane this resolves.</summary>
    public RoomBackgroundImage Image { get; }

    /// <summary>
    /// Resolves the plane for <paramref name="appearance" /> placed at
    /// <paramref name="placement" />: on the first call every cell is resolved; afterwards
    /// only the cells one of whose inputs' selections has changed.
    /// </summary>
    public RoomBackgroundImagePlane Resolve(RoomAppearanceView appearance, RoomBackgroundImagePlacement placement)
    {
        // Before the first resolve, a blank array is made up front so every cell is written into
        // it. Afterwards it stays null until some cell changes, and when none does, the kept array
        // is reused unchanged.
        LayeredPicture[]? resolved = this.resolved ? null : new LayeredPicture[Image.CellCount];
        foreach (var (cell, values) in changing)
        {
            // True on the first call, so every cell is looked up; on later calls it turns true
            // only if an input's selection differs from the stored one.
            bool first = !this.resolved;
            bool hasSelection = false;
            for (int input = 0; input < cell.Inputs.Length; input++)
            {
                string selection = appearance.ValueOf(cell.Inputs[input]);
                // A selection of "-" means the input selects nothing; a single other selection
                // among the cell's inputs is enough to give the cell a picture.
                hasSelection |= selection != "-";
                first |= selection != values[input];
                // The stored value is updated before the name is built, so the name below uses
                // this call's selections.
                values[input] = selection;
            }
            if (first)
            {
                // The first changed cell copies the kept pictures, so unchanged cells carry their
                // pictures over and the kept array is not altered in place.
                resolved ??= cells.ToArray();
                // For a cell whose two inputs both read "-", the cell becomes null. If the second
                // input then changes to another value, the sheet is asked for the picture under
                // the name built from the cell's picture, its inputs and both current values.
                resolved[cell.Cell] = hasSelection
                    ? sheet.Picture(AppearancePictureNames.Of(cell.Picture, cell.Inputs, values))
                    : null;
            }
        }
        // Set only after the loop, so on the first call every cell sees the flag as false.
        this.resolved = true;
        if (resolved is not null)
        {
            cells = resolved;
        }
        // The plane gets whichever array is kept now; when no cell changed, it is the same array
        // the previous call's plane received.
        return new RoomBackgroundImagePlane(Image, cells, placement);
    }

    /// <summary>
    /// Writes the two constructor arguments, Image and sheet, ahead of the resolver's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_0);
        __writer.Write(Image);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_1);
        __writer.Write(sheet);
        __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(__writer);
    }
    /// <summary>
    /// Writes four own fields: the cells with their last witnessed values, the resolved pictures,
    /// the resolved flag and Image.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_0);
        __writer.Write(changing);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_1);
        __writer.Write(cells);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_2);
        __writer.WriteScalar(resolved);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_3);
        __writer.Write(Image);
    }

    /// <summary>
    /// Reports the objects the resolver refers to, the sheet among them, as its children so a
    /// visitor can walk on into them.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_0, changing);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_1, cells);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_3, Image);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_4, sheet);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(__visitor);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method stops here, before the node and its array types are
        // registered.
        if (!__registry.Begin(typeof(RoomBackgroundImageResolver))) { return; }
        // Registers the node under its full name with its writer, a reader that calls the
        // reader-taking constructor, and its visitor.
        __registry.Node<RoomBackgroundImageResolver>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(__writer), __reader => new RoomBackgroundImageResolver(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver(__visitor));
        __registry.Array<ChangingCell>();
        __registry.Array<LayeredPicture>();
        // The nested record is registered as well, since the changing array holds its instances.
        ChangingCell.__StateRegister(__registry);
    }
    /// <summary>
    /// Each member descriptor names the member under the resolver's full type name.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "changing");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "cells");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_2 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "resolved");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_3 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "Image");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_4 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "sheet");
    /// <summary>
    /// Argument descriptors put the parameter's name in parentheses, which keeps them apart from
    /// the member descriptors of the same name.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "(image)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver", "(sheet)");

    private sealed partial record ChangingCell(RoomBackgroundCell Cell, string[] Values) : IStateGraphNode
    {
        /// <summary>
        /// Writes the record's two positional arguments, Cell and Values, then the same two again
        /// as its own fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_0);
            __writer.Write(Cell);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_1);
            __writer.Write(Values);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_0);
            __writer.Write(Cell);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_1);
            __writer.Write(Values);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_0, Cell);
            // Values is the array Resolve updates in place, so a visit reaches the selections
            // witnessed last.
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_1, Values);
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(__visitor);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false the method stops here. Otherwise the record is registered
            // under its outer and inner type names joined by a plus sign, along with the string
            // array type its Values use.
            if (!__registry.Begin(typeof(RoomBackgroundImageResolver.ChangingCell))) { return; }
            __registry.Node<RoomBackgroundImageResolver.ChangingCell>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver+ChangingCell"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(__writer), __reader => new RoomBackgroundImageResolver.ChangingCell(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell(__visitor));
            __registry.Array<string>();
        }
        /// <summary>
        /// Member and argument descriptors for the record follow the same naming as the resolver's,
        /// under the record's nested name.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver+ChangingCell", "Cell");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver+ChangingCell", "Values");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver+ChangingCell", "(Cell)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Artwork_RoomBackgroundImageResolver_ChangingCell_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver+ChangingCell", "(Values)");
    }
}
