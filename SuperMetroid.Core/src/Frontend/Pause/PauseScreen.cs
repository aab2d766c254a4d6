using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// The pause screen for one opening: the backdrop color and the sprite effects
/// (<see cref="Sprites"/>).
///
/// <see cref="ShowHud"/> takes the player's gameplay status display for the pause's
/// pictures. There is no rendering here — the screen reports its layers from its state.
/// </summary>
internal sealed partial class PauseScreen
{
    /// <summary>The labels' native vertical order, top to bottom.</summary>
    private static readonly IReadOnlyList<PauseButtonLabel> ButtonLabelOrder =
        Ensure.EveryMemberOnce<PauseButtonLabel>(
    [
        PauseButtonLabel.Map,
        PauseButtonLabel.Exit,
        PauseButtonLabel.Samus,
    ]);

    /// <summary>
    /// Derived from Sheets by the HudPictures getter, so it is left out of serialization and
    /// rebuilt on first use.
    /// </summary>
    [NonSerialized]
    private HudPictures? hudPictures;

    /// <summary>
    /// Cached status-display pictures; null means they are recomputed on the next ShownHudPictures
    /// call.
    /// </summary>
    private PicturedHud? pictured;

    /// <summary>
    /// Creates the pause screen, atop the installed pause artwork (and its backdrop
    /// color) and the player's installed sprite sheets, with its pictures bound (<see cref="BindScreenPictures"/>).
    /// </summary>
    public PauseScreen(
        InstalledScreenContent artwork,
        InstalledSpriteSheets sheets)
    {
        Backdrop = Ensure.NotNull(artwork).Backdrops.Pause;
        Sprites = new ScreenSprites();
        // Sets Sheets, which the MemberNotNull on BindScreenPictures vouches for to the
        // constructor.
        BindScreenPictures(sheets);
    }

    /// <summary>The player's installed sprite sheets.</summary>
    private InstalledSpriteSheets Sheets { get; set; }

    /// <summary>
    /// Binds the screen's pictures — the sheets it draws (see <see cref="Pictures"/>) and the
    /// gameplay status display's pictures, which are dropped to be recomputed.
    /// </summary>
    [MemberNotNull(nameof(Sheets))]
    public void BindScreenPictures(InstalledSpriteSheets sheets)
    {
        Sheets = Ensure.NotNull(sheets);
        // Both caches are cleared so neither keeps pictures from the previous sheets; pictured
        // goes too because it was built from the old HudPictures.
        HudPictures = null;
        pictured = null;
    }

    /// <summary>The pause artwork's item graphics — equipment icons, reserve marks, charge art.</summary>
    internal SpriteSheet Pictures => Sheets.Get(SpriteSheetId.PausePictures);

    /// <summary>
    /// The pause artwork's background — the row backdrop and the button-row pictures.
    /// </summary>
    internal PicturedPlane Frame(
        AreaId area,
        PauseButtonHighlight highlight)
    {
        // Read once, since each Pictures access looks the sheet up again.
        SpriteSheet pictures = Pictures;
        // The plane keeps this order: the area's backdrop, the button rows, then one label per
        // entry of ButtonLabelOrder, top to bottom.
        var frames = new List<string> { PauseFramePictures.BackdropFrame(area), "Pause.ButtonRows" };
        foreach (PauseButtonLabel label in ButtonLabelOrder)
        {
            frames.Add(PauseFramePictures.ButtonFrame(label, PauseFramePictures.ShadeOf(highlight, label)));
        }

        var placed = System.Collections.Immutable.ImmutableArray.CreateBuilder<PlacedPlanePicture>();
        foreach (string frame in frames)
        {
            // Frames that show nothing are left out, so a plane may hold fewer pictures than
            // names, or none.
            if (!pictures.ShowsNothing(frame))
            {
                placed.Add(AtCorner(pictures.Frame(frame)));
            }
        }

        return new PicturedPlane(placed.ToImmutable());
    }

    private static PlacedPlanePicture AtCorner(SpriteSheetFrame picture, PictureShading shading)
    {
        return PlacedPlanePicture.WithOriginAt(picture, new Position16<PlanePixels>(), shading);
    }

    /// <summary>
    /// The scroll that puts the backdrop picture's corner on the window's corner.
    /// </summary>
    internal Offset16<PlanePixels> FrameScroll(AreaId area)
    {
        SpriteSheetFrame backdrop = Pictures.Frame(PauseFramePictures.BackdropFrame(area));
        // Negating the placed corner brings it to the window's corner: a corner at (-8, -16) gives
        // a scroll of (8, 16).
        return -AtCorner(backdrop, PictureShading.Standard).Corner;
    }

    private static PlacedPlanePicture AtCorner(SpriteSheetFrame picture)
    {
        return AtCorner(picture, PictureShading.Standard);
    }

    /// <summary>
    /// A page's item graphics, each placed at the corner — the reserve arrow shaded
    /// with <paramref name="arrowShading"/>, the rest standard.
    /// </summary>
    internal PicturedPlane EquipmentPage(
        ShownEquipmentPage page,
        PictureShading arrowShading)
    {
        SpriteSheet pictures = Pictures;
        string arrow = PauseEquipmentPictures.ReserveArrowFrame(page.Arrow);

        // ToArray gives a fresh array held nowhere else, so it is wrapped without a copy. Only
        // frames equal to the arrow's name take arrowShading.
        return new PicturedPlane(System.Runtime.InteropServices.ImmutableCollectionsMarshal.AsImmutableArray(PauseEquipmentPictures.Frames(page)
            .Where(frame => !pictures.ShowsNothing(frame))
            .Select(frame => AtCorner(pictures.Frame(frame), frame == arrow ? arrowShading : PictureShading.Standard))
            .ToArray()));
    }

    /// <summary>The gameplay status display's pictures, bound with the screen's (<see cref="BindScreenPictures"/>).</summary>
    private HudPictures HudPictures
    {
        // Built from the currently bound sheets on the first read after a rebind.
        get => hudPictures ??= new HudPictures(Sheets.Get(SpriteSheetId.PauseHud));
        // Null is accepted only here, to drop the cache; the getter never returns null.
        [param: AllowNull]
        set => hudPictures = value;
    }

    /// <summary>
    /// Takes the player's gameplay status display to draw its pictures under the screen;
    /// the cached pictures are dropped to be recomputed.
    /// </summary>
    internal void ShowHud(ShownHud gameplay)
    {
        Hud = Ensure.NotNull(gameplay);
        // The cached pictures were made from the previous display.
        pictured = null;
    }

    /// <summary>The gameplay status display the screen draws under it — nothing until shown.</summary>
    internal ShownHud Hud { get; set; } = ShownHud.Nothing;

    /// <summary>The gameplay status display's pictures — cached, recomputed only when shown or re-bound.</summary>
    internal PicturedHud ShownHudPictures()
    {
        return pictured ??= HudPictures.Pictured(Hud, PictureShading.Standard);
    }

    /// <summary>The pause screen's backdrop color.</summary>
    public RgbColor Backdrop { get; private set; }

    /// <summary>The screen's sprite effects.</summary>
    public ScreenSprites Sprites { get; }

    /// <summary>Binds the pause backdrop of <paramref name="artwork"/>.</summary>
    public void BindArtwork(InstalledScreenContent artwork)
    {
        // Only the backdrop changes; the sprite pictures stay bound as they are.
        Backdrop = Ensure.NotNull(artwork).Backdrops.Pause;
    }

    /// <summary>
    /// What a frame built now is — the blank with the pause backdrop color.
    /// </summary>
    internal FramePaint Paint()
    {
        return new FramePaint(Backdrop);
    }

    /// <summary>The screen's sprite layer, as drawn.</summary>
    internal SpritesLayer SpriteLayer()
    {
        return new SpritesLayer(Sprites.Draws, SpriteBlend.Drawn, null);
    }
}
