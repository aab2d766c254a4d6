using System;
using System.Collections.Immutable;
using System.IO;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>A tileset graphics set's block appearances: the sprite sheet holding every block
/// as one 16×16 picture that rooms draw through their block placements.</summary>
/// <remarks>
/// A room block names its implementation and the graphics set of its room's tileset; this is that
/// set's sheet, its name an installed identifier (<see cref="NameOf"/>). The sheet also names the
/// backdrop colour key drawn behind the rooms, and the import's typed inputs for every block it holds.
/// </remarks>
public sealed partial class RoomBlockSheet : IStateGraphNode
{
    /// <summary>The side of one block in pixels.</summary>
    public const int BlockPixels = 16;

    /// <summary>The backdrop of the sheet's rooms — the colour key drawn behind every one.</summary>
    public ColourKey Backdrop { get; }

    /// <summary>Creates the blocks of the tileset whose graphics set names this sheet.
    /// <paramref name="inputs"/> holds the typed per-block <see cref="AppearanceInput"/>s, exposed
    /// through <see cref="InputsOf"/>. The backdrop is read from <paramref name="sheet"/>'s image
    /// as its backdrop colour key.</summary>
    /// <exception cref="InvalidDataException"><paramref name="sheet"/> names no backdrop colour for its rooms.</exception>
    public RoomBlockSheet(TilesetDefinition tileset, SpriteSheet sheet, RoomBlockAppearances inputs)
    {
        // sheet is checked first because the backdrop lookup below dereferences sheet.Image;
        // tileset is stored without a check.
        Ensure.NotNull(sheet, nameof(sheet));
        Inputs = Ensure.NotNull(inputs, nameof(inputs));
        // A sheet without a backdrop colour key is rejected, so every constructed instance has a
        // Backdrop read from its image.
        if (!sheet.Image.TryGetBackdrop(out ColourKey backdrop)) {
            throw new InvalidDataException($"Room block sheet {sheet.Image.Name} names no backdrop colour for its rooms.");
        }
        Tileset = tileset;
        Sheet = sheet;
        Backdrop = backdrop;
    }

    /// <summary>The tileset whose graphics set names this sheet.</summary>
    public TilesetDefinition Tileset { get; }

    /// <summary>The sprite sheet showing every block: a composed picture per block
    /// implementation it shows (<see cref="RoomBlockPictureNames.Of"/>), plus the pieces they
    /// compose as pictures of their own (<see cref="RoomBlockPictureNames"/>).</summary>
    public SpriteSheet Sheet { get; }

    /// <summary>The typed inputs the import bound for every block the sheet holds.</summary>
    public RoomBlockAppearances Inputs { get; }

    /// <summary>The sheet's name: the installed identifier of the tileset's graphics set
    /// (<see cref="RoomGraphicsSetKeys"/>).</summary>
    public static string NameOf(TilesetDefinition tileset)
    {
        // The name comes from the graphics set alone, so tilesets sharing a graphics set share one
        // sheet name.
        return RoomGraphicsSetKeys.Installed.Of(tileset.GraphicsSet);
    }

    /// <summary>The one block picture of <paramref name="name"/> — every part of it one block tall and wide.</summary>
    /// <exception cref="InvalidDataException"><paramref name="name"/> is not one block.</exception>
    public LayeredPicture Picture(string name)
    {
        // Every part must measure exactly 16 by 16. One 16×32 part rejects the whole picture, and
        // a picture with no parts passes.
        LayeredPicture picture = Sheet.Picture(name);
        foreach (SpriteSheetFrame part in picture.Parts) {
            if (part.Size.X != BlockPixels || part.Size.Y != BlockPixels) {
                throw new InvalidDataException($"Room block sheet {Sheet.Image.Name} picture {name} is not one block.");
            }
        }
        return picture;
    }

    /// <summary>The known inputs of block implementation <paramref name="block"/> — the typed
    /// declaration its placements bind to.</summary>
    /// <exception cref="InvalidDataException">The sheet shows no picture of <paramref name="block"/>: nothing of it is imported.</exception>
    public ImmutableArray<AppearanceInput> InputsOf(int block)
    {
        // Shows is checked before Of so that a block absent from the import fails with this
        // sheet-named message.
        if (!Inputs.Shows(block)) {
            throw new InvalidDataException($"Room block sheet {Sheet.Image.Name} has no picture of block {block}: the import found no room of the tileset that shows it.");
        }
        return Inputs.Of(block);
    }

    /// <summary>The block picture of block implementation <paramref name="block"/> for
    /// <paramref name="inputs"/> and their <paramref name="values"/> — the sheet's picture
    /// <see cref="RoomBlockPictureNames.Of"/> names.</summary>
    /// <exception cref="InvalidDataException">The sheet holds no picture of <paramref name="block"/> for those values.</exception>
    public LayeredPicture BlockPicture(int block, ImmutableArray<AppearanceInput> inputs, ReadOnlySpan<string> values)
    {
        string picture = RoomBlockPictureNames.Of(block, inputs, values);
        // HoldsPicture is checked first for a clearer message. Picture below still enforces the
        // one-block size on the found picture.
        if (!Sheet.HoldsPicture(picture)) {
            throw new InvalidDataException($"Room block sheet {Sheet.Image.Name} has no picture of block {block} for its inputs' values: it holds no picture {picture}.");
        }
        return Picture(picture);
    }

    /// <summary>The composition piece of a collectible (<see cref="RoomBlockPictureNames.OfCollectible"/>).</summary>
    public LayeredPicture PictureOf(CollectiblePicture collectible)
    {
        // Collectible pieces go through Picture, so they too must be one block in every part.
        return Picture(RoomBlockPictureNames.OfCollectible(collectible));
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(IStateGraphWriter __writer)
    {
        // The count and order of fields here must match the restoring constructor field for field.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_0);
        // Backdrop and Tileset are written with WriteValue and are not reported as children in the
        // visit below. Sheet and Inputs are.
        __writer.WriteValue(Backdrop);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_1);
        __writer.WriteValue(Tileset);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_2);
        __writer.Write(Sheet);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_3);
        __writer.Write(Inputs);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_2, this.Sheet);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_3, this.Inputs);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomBlockSheet(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_0);
        // Restore reads Backdrop back as saved and does not repeat the TryGetBackdrop check the
        // public constructor makes.
        Backdrop = __reader.Read<ColourKey>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_1);
        Tileset = __reader.Read<TilesetDefinition>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_2);
        Sheet = __reader.Read<SpriteSheet>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_3);
        Inputs = __reader.Read<RoomBlockAppearances>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the type is not described again.
        if (!__registry.Begin(typeof(RoomBlockSheet))) {
            return;
        }
        __registry.Node<RoomBlockSheet>(
            new StateGraphName("SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet", Array.Empty<Type>()),
            (IStateGraphWriter __writer, RoomBlockSheet __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(__writer),
            (IStateGraphReader __reader) => new RoomBlockSheet(__reader, default(StateGraphRestore)),
            (RoomBlockSheet __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet(__visitor),
            null);
    }

    /// <summary>
    /// These literal strings are the saved field names; renaming a property leaves them unchanged,
    /// so saved graphs still match.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet", "Backdrop");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet", "Tileset");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_2 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet", "Sheet");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockSheet_3 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet", "Inputs");
}
