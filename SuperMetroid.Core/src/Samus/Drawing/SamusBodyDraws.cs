using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>Body-picture sprite draws.</summary>
public static partial class SamusBodyDraws
{
    /// <summary>
    /// Adds the body picture from Samus's body sheet, unless the sheet shows nothing for it.
    /// </summary>
    public static void AddSamusBody(this SpriteFrameBuffer sprites, SamusBodyFrame frame, Offset16<ScreenPixels> origin, InstalledSpriteSheets sheets, SpriteSource source)
    {
        Ensure.NotNull(sprites, nameof(sprites));
        Ensure.NotNull(sheets, nameof(sheets));

        var sheet = sheets.Get(SpriteSheetId.SamusBody);
        var name = frame.Name;
        // A frame the sheet shows nothing for is skipped, so no empty draw is added to the buffer.
        if (sheet.ShowsNothing(name)) return;
        sprites.Add(new SamusColouredDraw(source, sheet.Frame(name), origin));
    }
}
