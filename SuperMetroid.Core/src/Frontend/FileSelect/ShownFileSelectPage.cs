/*
 * Holds the file-select page on screen together with the save shown in each slot, and turns them
 * into a sequence of placed frames. The page frame comes first, then each slot's field in
 * SaveSlots.All order, then the prompt letters at their dynamic anchors. A slot with no save shows
 * a single no-data patch. A slot with a save shows the energy patch, a two-digit health remainder,
 * one frame per energy tank and the play time as HH:MM.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

internal sealed partial record ShownFileSelectPage(SelectedFileSelectPage Selected, ImmutableDictionary<SaveSlot, ShownFileSelectSave> Slots) : IStateGraphNode
{
    private FileSelectPage Page => Selected.Page;
    /// <summary>
    /// Both main pages share one slot layout, which is picked when the slot fields are placed.
    /// </summary>
    internal bool Main => Page is FileSelectPage.MainWithData or FileSelectPage.MainEmpty;

    internal IEnumerable<PlacedFrame> Pictures(FileSelectPresentation presentation)
    {
        Ensure.NotNull(presentation, nameof(presentation));
        // The page artwork is placed at the default position, with no offset.
        yield return new(FileSelectParts.PageFrame(Page), default);
        foreach (SaveSlot slot in SaveSlots.All)
        {
            foreach (PlacedFrame placed in Field(Ensure.Listed(Slots, slot, "slot"), presentation.Slot(Main ? FileSelectCursorPage.Main : FileSelectCursorPage.DataManagement, slot)))
                yield return placed;
        }
        foreach (FileSelectPromptLetter letter in Selected.Letters)
            yield return new(FileSelectParts.LetterFrame(letter.Slot), presentation.DynamicAnchor(letter.Anchor));
    }

    private static IEnumerable<PlacedFrame> Field(ShownFileSelectSave? save, FileSelectSlotFieldDocument layout)
    {
        if (save is null)
        {
            yield return new(FileSelectParts.PatchFrame(FileSelectPatch.NoData), layout.NoDataAnchor);
            yield break;
        }
        yield return new(FileSelectParts.PatchFrame(FileSelectPatch.Energy), layout.EnergyAnchor);
        // Only the part below 100 is shown as digits; for example, Health 349 gives 49, drawn as
        // digits 4 and 9.
        int health = save.Health % 100, tens = health / 10;
        yield return new(FileSelectParts.DigitFrame(tens), layout.HealthAnchor);
        yield return new(FileSelectParts.DigitFrame(health % 10), Right(layout.HealthAnchor, 1));
        // With Health 349 and MaxHealth 500, 3 of 5 tanks are drawn filled.
        int filled = save.Health / 100, tanks = save.MaxHealth / 100;
        for (int tank = 0; tank < tanks; tank++)
        {
            // Columns start at 4 and wrap every seven tanks; the first seven sit in row 1 and the
            // next seven one row above. For example, tank 9 lands at column 6, row 0.
            int column = 4 + (tank % 7), slot = 1 - tank / 7;
            int x = layout.EnergyAnchor.X + column * FileSelectEnergyTankDefinitions.TankPixels;
            int y = layout.EnergyAnchor.Y + slot * FileSelectEnergyTankDefinitions.TankPixels;
            yield return new(FileSelectParts.TankFrame(tank < filled), new(x, y));
        }
        // The time is laid out as five glyphs: two hour digits, the colon at glyph 2, then two
        // minute digits.
        yield return new(FileSelectParts.DigitFrame(save.Hours / 10), layout.TimeValueAnchor);
        yield return new(FileSelectParts.DigitFrame(save.Hours % 10), Right(layout.TimeValueAnchor, 1));
        yield return new(FileSelectParts.PatchFrame(FileSelectPatch.TimeColon), Right(layout.TimeValueAnchor, 2));
        yield return new(FileSelectParts.DigitFrame(save.Minutes / 10), Right(layout.TimeValueAnchor, 3));
        yield return new(FileSelectParts.DigitFrame(save.Minutes % 10), Right(layout.TimeValueAnchor, 4));
    }

    /// <summary>
    /// Each glyph is 8 pixels wide, so Right(anchor, 3) moves 24 pixels to the right on the same
    /// row.
    /// </summary>
    private static Position16<PlanePixels> Right(Position16<PlanePixels> anchor, int glyphs) => anchor + new Offset16<PlanePixels>(glyphs * 8, 0);
}
