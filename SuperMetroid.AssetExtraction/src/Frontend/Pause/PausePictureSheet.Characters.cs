/*
 * Composes the pause sheet from its subjects and characters, then checks and adjusts the result.
 * Compose first requires the map's cells to be pictured once in the pause palette. It then
 * compares the subjects' names, in order, against FrameNames and throws InvalidDataException on
 * any difference, so both lists must keep the same cell, frame and equipment order.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

internal static partial class PausePictureSheet
{
    internal static ComposedSpriteSheet Compose(ImportAreaMapPresentation maps)
    {
        MapPictureSheets.RequireCellsPicturedOnce(maps, maps.Palettes.Pause);
        ScreenPictureSubject[] subjects = Subjects(maps).ToArray();
        if (!subjects.Select(subject => subject.Name).SequenceEqual(FrameNames(maps)))
            throw new InvalidDataException("The pause sheet's pictures are not the frames the game names it by.");
        ComposedSpriteSheet composed = ScreenPictureSheetComposer.ComposeHoldingBlanks(
            subjects, Characters(maps), maps.Palettes.Pause);

        PauseReserveArrowColours arrows = maps.Pause.ReserveUi.ArrowColours;

        // Every frame but the map's own cells is moved by the page lead.
        HashSet<string> cells = new(MapPictureSheets.CellSubjects(maps).Select(cell => cell.Name), StringComparer.Ordinal);
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);
        // Cell frames keep their origins, while every other frame's origin gains PageLead, one
        // step down, before the manifest is rebuilt.
        foreach (var (name, frame) in composed.Manifest.Frames)
            frames.Add(name, cells.Contains(name)
                ? frame
                : frame with { Origin = frame.Origin + PageLead });
        // The manifest's shades come only from the reserve arrow colours, and the rebuilt frames
        // replace the composed ones.
        composed = composed with { Manifest = composed.Manifest with
        {
            Frames = frames,
            Shades = SheetShade.Documents([.. arrows.Shades()]),
        } };
        return composed;
    }

    /// <summary>
    /// Every named picture on the sheet, in the order the sheet's subjects
    /// come — for checking the composed sheet's frames.
    /// </summary>
    internal static IEnumerable<string> FrameNames(InstalledAreaMapPresentation maps)
    {
        Ensure.NotNull(maps);
        // Yields names without building any picture, in the same three groups and order as
        // Subjects.
        foreach (ScreenPictureSubject cell in MapPictureSheets.CellSubjects(maps)) yield return cell.Name;
        foreach (NamedScreenPicture<ImportAreaMapPresentation> frame in FramePictures()) yield return frame.Name;
        foreach (string name in PauseEquipmentPageLayout.SubjectNames()) yield return name;
    }
}
