namespace SuperMetroid.Core.Frontend.Menus;

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The device every menu page is drawn with — its backdrop colour, the menu sprite
/// sheet its pictures come from, and the spritemaps shown above them. It hands back
/// the pieces a <see cref="LayeredScene" /> is assembled from.
/// </summary>
internal sealed partial class MenuScreen
{
    /// Builds the screen with its backdrop colour and the installed sprite sheets it
    /// draws from.
    public MenuScreen(RgbColor backdrop, InstalledSpriteSheets sheets)
    {
        this.Sprites = new ScreenSprites();
        this.Backdrop = backdrop;
        // BindScreenPictures sets Sheets, and its MemberNotNull attribute tells the compiler the
        // property is set once the constructor ends.
        BindScreenPictures(Ensure.NotNull(sheets, nameof(sheets)));
    }

    private InstalledSpriteSheets Sheets {
        get;
        set;
    }

    /// Attaches the assets the screen draws from.
    [MemberNotNull(nameof(Sheets))]
    public void BindScreenPictures(InstalledSpriteSheets sheets)
    {
        this.Sheets = Ensure.NotNull(sheets, nameof(sheets));
    }

    /// The plane of named pictures from the installed menu sheet, in place.
    internal PicturedPlane PagePictures(params ReadOnlySpan<string> frames)
    {
        SpriteSheet sheet = this.Sheets.Get(SpriteSheetId.MenuPictures);
        // The builder is sized to frames.Length because MoveToImmutable throws unless the count
        // equals the capacity exactly.
        ImmutableArray<PlacedPlanePicture>.Builder pictures =
            ImmutableArray.CreateBuilder<PlacedPlanePicture>(frames.Length);
        foreach (string frame in frames)
        {
            // The default position puts every picture at the same origin, stacked in the order
            // given.
            pictures.Add(Place(sheet.Frame(frame), default));
        }

        return new PicturedPlane(pictures.MoveToImmutable());
    }

    /// The plane of named pictures from the installed menu sheet, each at a place.
    internal PicturedPlane PlacedPictures(IEnumerable<PlacedFrame> pictures)
    {
        SpriteSheet sheet = this.Sheets.Get(SpriteSheetId.MenuPictures);
        return new PicturedPlane(
            [.. Ensure.NotNull(pictures, nameof(pictures))
                .Select(placed => Place(sheet.Frame(placed.Frame), placed.Origin))]);
    }

    private static PlacedPlanePicture Place(SpriteSheetFrame picture, Position16<PlanePixels> origin)
        => PlacedPlanePicture.WithOriginAt(picture, origin, PictureShading.Standard);

    /// The menu's backdrop colour, painted beneath every picture.
    public RgbColor Backdrop {
        // Code outside the assembly can set the colour but cannot read it back. Only Paint reads
        // it here.
        internal get;
        set;
    }

    /// The spritemaps drawn above the page's pictures.
    public ScreenSprites Sprites {
        // The same ScreenSprites object lasts for the screen's lifetime, and SpriteLayer reads its
        // draws each time it is called.
        get;
    }

    /// The image-plane frame: the backdrop, below every picture.
    internal FramePaint Paint() => new(this.Backdrop);

    /// The spritemap pictures, above every plane picture.
    internal SpritesLayer SpriteLayer() => new(this.Sprites.Draws, SpriteBlend.Drawn, null);
}
