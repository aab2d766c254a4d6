using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>Everything a Super Metroid room is drawn with: a block sheet per tileset, and the background images.</summary>
public sealed partial class InstalledRoomArtwork : IStateGraphNode
{
    /// <summary>
    /// Each sheet must be filed under its own tileset and each background under its own name, or an
    /// ArgumentException is thrown. Empty dictionaries pass every check.
    /// </summary>
    public InstalledRoomArtwork(
        IReadOnlyDictionary<TilesetDefinition, RoomBlockSheet> sheets,
        IReadOnlyDictionary<string, RoomBackgroundImage> backgrounds,
        IReadOnlyDictionary<TilesetDefinition, WrittenPictureSheet> written,
        IReadOnlyDictionary<TilesetDefinition, WrittenPictureSheet> fxOverlayPictures,
        IReadOnlyDictionary<TilesetDefinition, HudPictureSheet> hud,
        IReadOnlyDictionary<TilesetDefinition, MessageBoxSheet> messageBoxes,
        IReadOnlyDictionary<TilesetDefinition, RoomFloorSheet> floors)
    {
        // Every check runs in the constructor, so a failed one leaves no instance holding
        // mis-keyed artwork.
        Floors = Ensure.NotNull(floors);
        foreach (var (keyed, sheet) in floors)
            if (sheet.Tileset != keyed)
                throw new ArgumentException($"{sheet.Name} is filed under {keyed}.", nameof(floors));
        HudPictures = Ensure.NotNull(hud);
        foreach (var (keyed, picture) in hud)
            if (picture.Tileset != keyed)
                throw new ArgumentException($"{picture.Name} is filed under {keyed}.", nameof(hud));
        MessageBoxes = Ensure.NotNull(messageBoxes);
        foreach (var (keyed, sheet) in messageBoxes)
            if (sheet.Tileset != keyed)
                throw new ArgumentException($"{sheet.Name} is filed under {keyed}.", nameof(messageBoxes));
        Sheets = Ensure.NotNull(sheets);
        Backgrounds = Ensure.NotNull(backgrounds);
        Written = Ensure.NotNull(written);
        FxOverlayPictures = Ensure.NotNull(fxOverlayPictures);
        // Both dictionaries are checked in one pass, so a mis-keyed effect overlay sheet is also
        // reported against written.
        foreach (var (keyed, pictures) in written.Concat(fxOverlayPictures))
            if (pictures.Tileset != keyed)
                throw new ArgumentException($"{pictures.Name} is filed under {keyed}.", nameof(written));
        // A sheet's Layer must match its dictionary, checked when built: WrittenOverRoom in Written,
        // FxOverlay in FxOverlayPictures.
        if (written.Values.Any(pictures => pictures.Layer != WrittenPictureLayer.WrittenOverRoom)
            || fxOverlayPictures.Values.Any(pictures => pictures.Layer != WrittenPictureLayer.FxOverlay))
            throw new ArgumentException("A written picture sheet is filed under another layer's sheets.",
                nameof(written));
        // Keys must equal the image name, because Background and Sky look images up by the name
        // RoomBackgroundImage builds.
        foreach (var (keyed, image) in backgrounds)
            if (image.Name != keyed)
                throw new ArgumentException($"Room background {image.Name} is filed under {keyed}.", nameof(backgrounds));
        foreach (var (keyed, sheet) in sheets)
            if (sheet.Tileset != keyed)
                throw new ArgumentException($"The block sheet of {sheet.Tileset} is filed under {keyed}.", nameof(sheets));
    }

    /// <summary>One block sheet per tileset, keyed by the tileset.</summary>
    public IReadOnlyDictionary<TilesetDefinition, RoomBlockSheet> Sheets { get; }

    /// <summary>Every background image, keyed by its name.</summary>
    public IReadOnlyDictionary<string, RoomBackgroundImage> Backgrounds { get; }

    /// <summary>The foreground written picture sheets, keyed by their tileset.</summary>
    public IReadOnlyDictionary<TilesetDefinition, WrittenPictureSheet> Written { get; }

    /// <summary>The effect overlay picture sheets, keyed by their tileset.</summary>
    public IReadOnlyDictionary<TilesetDefinition, WrittenPictureSheet> FxOverlayPictures { get; }

    /// <summary>The floor sheets, keyed by their tileset.</summary>
    public IReadOnlyDictionary<TilesetDefinition, RoomFloorSheet> Floors { get; }

    /// <summary>The floor sheet of a tileset; throws when none is installed.</summary>
    public RoomFloorSheet FloorOf(TilesetDefinition tileset) =>
        Floors.TryGetValue(tileset, out var sheet)
            ? sheet
            : throw new InvalidDataException($"No floor is installed for {tileset}.");

    /// <summary>The in-game HUD picture sheets, keyed by their tileset.</summary>
    public IReadOnlyDictionary<TilesetDefinition, HudPictureSheet> HudPictures { get; }

    /// <summary>The message box image sheets, keyed by their tileset.</summary>
    public IReadOnlyDictionary<TilesetDefinition, MessageBoxSheet> MessageBoxes { get; }

    /// <summary>The message box image sheet of a tileset; throws when none is installed.</summary>
    public MessageBoxSheet MessageBox(TilesetDefinition tileset) =>
        MessageBoxes.TryGetValue(tileset, out var sheet)
            ? sheet
            : throw new InvalidDataException($"No message box images are installed for {tileset}.");

    /// <summary>The effect overlay picture sheet of a tileset; throws when none is installed.</summary>
    public WrittenPictureSheet FxOverlay(TilesetDefinition tileset) =>
        FxOverlayPictures.TryGetValue(tileset, out var sheet)
            ? sheet
            : throw new InvalidDataException($"No effect overlay picture sheet is installed for {tileset}.");

    /// <summary>The HUD picture sheet of a tileset; throws when none is installed.</summary>
    public HudPictureSheet Hud(TilesetDefinition tileset) =>
        HudPictures.TryGetValue(tileset, out var sheet)
            ? sheet
            : throw new InvalidDataException($"No HUD picture sheet is installed for {tileset}.");

    /// <summary>
    /// Finds the image by the name built from the background, picture and tileset, and throws
    /// InvalidDataException if that name is not installed.
    /// </summary>
    public RoomBackgroundImage Background(LibraryBackground background, LibraryBackgroundPicture picture, TilesetDefinition tileset) =>
        Named(RoomBackgroundImage.NameOf(background, picture, tileset));

    /// <summary>
    /// Sky images share the Backgrounds dictionary and are keyed by the name SkyNameOf builds for
    /// the sky and tileset.
    /// </summary>
    public RoomBackgroundImage Sky(ScrollingSky sky, TilesetDefinition tileset) => Named(RoomBackgroundImage.SkyNameOf(sky, tileset));

    private RoomBackgroundImage Named(string name) =>
        Backgrounds.TryGetValue(name, out var image) ? image : throw new InvalidDataException("No room background image " + name + " is installed.");

    /// <summary>
    /// The block sheet of a tileset. It throws InvalidDataException when none is installed.
    /// </summary>
    public RoomBlockSheet Get(TilesetDefinition tileset) =>
        Sheets.TryGetValue(tileset, out var sheet) ? sheet : throw new InvalidDataException($"No block sheet is installed for {tileset}.");
}
