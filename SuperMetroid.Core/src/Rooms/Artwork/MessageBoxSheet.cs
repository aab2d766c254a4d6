/*
 * Builds a lookup from each shown message form to its frame in a tileset's sprite sheet once, at
 * construction, then serves frames by form. Asking for a form that was not supplied throws.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// A tileset's message-box picture sheet: one frame for each shown
/// message form.
/// </summary>
public sealed partial class MessageBoxSheet
{
    private readonly Dictionary<ShownMessage, SpriteSheetFrame> pictures = new();

    public MessageBoxSheet(TilesetDefinition tileset, SpriteSheet sheet,
        IEnumerable<ShownMessage> forms)
    {
        Tileset = tileset;
        Sheet = Ensure.NotNull(sheet, nameof(sheet));
        foreach (var shown in Ensure.NotNull(forms, nameof(forms)))
        {
            // A form listed twice keeps the frame from its last listing.
            pictures[shown] = sheet.Frame(shown.FrameName);
        }
    }

    public TilesetDefinition Tileset { get; }

    public string Name => NameOf(Tileset);

    public SpriteSheet Sheet { get; }

    public SpriteSheetFrame Picture(ShownMessage shown)
    {
        if (!pictures.TryGetValue(shown, out var frame))
        {
            // Unknown forms fail loudly, naming the sheet and the frame name.
            throw new InvalidDataException(
                $"{Name} pictures no message form {shown.FrameName}.");
        }
        return frame;
    }

    /// <summary>
    /// Prefixes "Messages." to the tileset's block-sheet name.
    /// </summary>
    public static string NameOf(TilesetDefinition tileset) =>
        "Messages." + RoomBlockSheet.NameOf(tileset);
}
