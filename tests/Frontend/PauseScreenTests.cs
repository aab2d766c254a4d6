/*
 * Checks the pause screen and the equipment page's frame names against tiny hand-built sprite
 * sheets and inventories. The first test installs one pause sheet. In it, the lit Map word is the
 * only frame with a picture, and every other frame the screen names is listed as blank. It then
 * asks the screen for a frame under each page highlight. The second test lists the frame names the
 * equipment page gives for a chosen inventory, reserve and arrow.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Tests.TestObjects;

namespace SuperMetroid.Tests.Frontend;

public class PauseScreenTests
{
    [Fact]
    public void TheButtonRowsLightExitAndOnlyThePageSideTheHighlightNames()
    {
        // The image's pixel loader throws, so the test passes only if building frames never needs
        // the pixels themselves.
        var image = new SpriteImage("pause", new Extent16<ImagePixels>(8, 8), new PictureColours(), () => throw new InvalidOperationException());
        var litMap = new SpriteSheetFrame(image, default, new Extent16<ImagePixels>(8, 8), default);
        // The lit Map label is the one frame given a picture, so any placed picture must be that
        // label.
        string litMapName = PauseFramePictures.ButtonFrame(PauseButtonLabel.Map, PauseButtonLabelShade.Lit);
        // Every other frame the plane names shows nothing, so only a lit Map word is placed.
        var blanks = Enum.GetValues<PauseButtonLabel>()
            .SelectMany(label => Enum.GetValues<PauseButtonLabelShade>().Select(shade => PauseFramePictures.ButtonFrame(label, shade)))
            .Where(name => name != litMapName)
            .Append(PauseFramePictures.BackdropFrame(AreaId.Norfair)).Append(PauseFramePictures.ButtonRowsFrame).ToHashSet();
        // Only the pause sheet is installed, and its blank set also holds the Norfair backdrop and
        // the button rows frame.
        var sheets = new InstalledSpriteSheets(new Dictionary<SpriteSheetId, SpriteSheet>
        {
            [SpriteSheetId.PausePictures] = new SpriteSheet(image, new() { [litMapName] = litMap }, blanks),
        });
        // The screen reads only the pause backdrop of the installed content.
        var content = Uninitialised<InstalledScreenContent>()
            with { Backdrops = new MenuBackdrops(default, default, []) };
        var screen = new PauseScreen(content, sheets);

        // Under the equipment page highlight exactly one picture is placed, and it is the lit Map
        // word.
        Assert.Equal([litMap], screen.Frame(AreaId.Norfair, PauseButtonHighlight.EquipmentPage).Pictures.Select(placed => placed.Picture));
        // Under the map page highlight every frame the screen names is blank, so nothing is placed
        // at all.
        Assert.Empty(screen.Frame(AreaId.Norfair, PauseButtonHighlight.MapPage).Pictures);
    }

    [Fact]
    public void TheEquipmentPageNamesEachLabelByItsStateAndEndsWithTheReserveAndItsArrow()
    {
        // Varia and Morph Ball sit in the first flag set but only Morph Ball in the second. The
        // assertions below expect Morph Ball Enabled, Varia Disabled and the absent Gravity Blank.
        var page = ShownEquipmentPage.Of(
            new PauseInventory(default, default, SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall, SamusEquipmentFlags.MorphBall, HyperBeam: false),
            new ShownReserveDisplay(ReserveTankMode.Auto, 75),
            ShownReserveArrow.Dim);

        // Materialised once so the same sequence can be searched and its last four names read.
        var frames = PauseEquipmentPictures.Frames(page).ToList();

        Assert.Contains("Pause.Equipment.Label.MorphBall.Enabled", frames);
        Assert.Contains("Pause.Equipment.Label.Varia.Disabled", frames);
        Assert.Contains("Pause.Equipment.Label.Gravity.Blank", frames);
        // A reserve of 75 comes out as three digit frames holding 0, 7 and 5 in order, followed by
        // the Dim arrow handed to the page.
        Assert.Equal(
            ["Pause.Equipment.Reserve.Digit0.0", "Pause.Equipment.Reserve.Digit1.7", "Pause.Equipment.Reserve.Digit2.5", "Pause.Equipment.Reserve.Arrow.Dim"],
            frames.TakeLast(4));
    }
}
