/*
 * Builds the pause screen's equipment-page tilemap from a page state, and derives from it a named,
 * cropped picture for each changing part of the page. LayOut starts from the base tilemap and
 * applies labels, wireframe, reserve gauge and arrow in that order. Pictures lays the fixed
 * Reference page with one part changed and crops the result to the box around that part's cells.
 * PageFootprints resolves and checks which cells each part writes. PageParts records, for each
 * stage, the cells that later stages write, so a picture's box may spill only onto cells a later
 * stage overwrites. SubjectNames and Subjects enumerate the same sequence, so their orders match.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// The pause screen's equipment page: the base backdrop with its silhouettes, the labels for what
/// Samus carries, the wireframe, the reserve gauge, and the pictures of its changing parts.
/// </summary>
internal static partial class PauseEquipmentPageLayout
{
    /// <summary>The screen's width in cells.</summary>
    internal const int Columns = 32;

    /// <summary>
    /// Lays the equipment page down as the given page state shows it: the base, the labels, the
    /// wireframe, the reserve gauge, and the arrow's palettes.
    /// </summary>
    internal static BackgroundTile[] LayOut(ImportAreaMapPresentation maps, ShownEquipmentPage page)
    {
        Ensure.NotNull(maps);
        Ensure.NotNull(page);
        BackgroundTile[] screen = maps.Pause.EquipmentBase.CreateTilemap();
        PauseEquipmentLabelPresentation labels = maps.Pause.EquipmentLabels;
        SamusBeamFlags everBeams = default;
        SamusBeamFlags drawnBeams = default;
        SamusEquipmentFlags everItems = default;
        SamusEquipmentFlags drawnItems = default;
        foreach (PauseUpgradeControl control in PauseEquipmentControls.Upgrades)
        {
            PauseEquipmentLabelState state = page.Label(control.Label).State;
            // A missing label adds to neither set. Any other state counts toward the ever sets,
            // and only Enabled (equipped) also counts toward the drawn sets.
            if (state == PauseEquipmentLabelState.Blank)
            {
                continue;
            }

            everBeams = control.Upgrade.AddedTo(everBeams);
            everItems = control.Upgrade.AddedTo(everItems);
            if (state == PauseEquipmentLabelState.Enabled)
            {
                drawnBeams = control.Upgrade.AddedTo(drawnBeams);
                drawnItems = control.Upgrade.AddedTo(drawnItems);
            }
        }

        // Labels go first, then the wireframe, reserve gauge and arrow. The After sets in
        // PageParts mirror this order, so reordering these steps means rebuilding those sets to
        // match.
        labels.ApplyInventory(screen.AsSpan(), everBeams, drawnBeams, everItems, drawnItems, page.HyperBeam);
        maps.Pause.Wireframes.ApplyTo(screen.AsSpan(), page.Wireframe);
        ShownReserveDisplay? reserve = page.Reserve;
        if (reserve is not null)
        {
            PauseReserveUiPresentation reserveUi = maps.Pause.ReserveUi;
            // Both fixed labels are written for any shown reserve display, even in mode None. The
            // Auto or Manual label is then applied on top with Preserve attributes.
            reserveUi.ApplyLabel(screen.AsSpan(), PauseReserveLabel.Mode, LabelAttributes.Replace);
            reserveUi.ApplyLabel(screen.AsSpan(), PauseReserveLabel.ReserveTank, LabelAttributes.Replace);
            if (reserve.Mode != ReserveTankMode.None)
            {
                reserveUi.ApplyLabel(
                    screen.AsSpan(),
                    reserve.Mode == ReserveTankMode.Auto ? PauseReserveLabel.Auto : PauseReserveLabel.Manual,
                    LabelAttributes.Preserve);
            }

            // Each entry of Digits goes to ApplyDigit with its index as the place. The number of
            // places written is however many entries Digits returns.
            int[] digits = reserve.Digits();
            for (int place = 0; place < digits.Length; place++)
            {
                reserveUi.ApplyDigit(screen.AsSpan(), place, digits[place]);
            }
        }

        if (page.Arrow != ShownReserveArrow.None)
        {
            // Any arrow other than None recolours the arrow's tiles. Dim passes flipped as true,
            // and every other frame passes false.
            maps.Pause.ReserveUi.ApplyArrowTilePalettes(screen.AsSpan(), flipped: page.Arrow == ShownReserveArrow.Dim);
        }

        return screen;
    }

    /// <summary>
    /// The pictures this art can show: the base; for every upgrade, every label state; the Hyper Beam;
    /// for every wireframe, its frame; for the reserve gauge, the absent gauge, every mode, the tank
    /// label, and every digit; and for the arrow, each frame -- each bounded by the one box its
    /// changing cells fit.
    /// </summary>
    internal static IEnumerable<ScreenPictureSubject> Subjects(ImportAreaMapPresentation maps)
    {
        // PageParts is resolved eagerly, so the overlap and Hyper checks throw as soon as Subjects
        // is called. The pictures are laid lazily as the result is enumerated, each with its own
        // LayOut call.
        PageParts page = PageParts.Of(Ensure.NotNull(maps));
        return Pictures().Select(picture => picture.Picture(page));
    }

    /// <summary>The manifest entry names in the order the subjects are derived.</summary>
    internal static IEnumerable<string> SubjectNames() => Pictures().Select(picture => picture.Name);

    /// <summary>
    /// The art pair's footprints, and for each kind of part the cells that the parts laid after it write.
    /// </summary>
    private sealed record PageParts(
        ImportAreaMapPresentation Maps,
        PageFootprints Footprints,
        HashSet<int> AfterReserve,
        HashSet<int> AfterWireframe,
        HashSet<int> AfterLabels,
        HashSet<int> AfterHyper)
    {
        /// <summary>
        /// The sorted dynamic cells, copied into a set for the membership test in Part.
        /// </summary>
        private readonly HashSet<int> dynamic = [.. Footprints.Dynamic];

        internal static PageParts Of(ImportAreaMapPresentation maps)
        {
            PauseEquipmentLabelPresentation labels = maps.Pause.EquipmentLabels;
            PageFootprints footprints = PageFootprints.Of(maps);
            // The sets grow in reverse laying order. The arrow is applied last, so only arrow
            // cells are written after the reserve. After the wireframe, reserve and arrow cells
            // are written, and after the labels, the wireframe's cells are added as well.
            HashSet<int> afterReserve = [];
            foreach (int cell in footprints.Arrow)
            {
                afterReserve.Add(cell);
            }

            HashSet<int> afterWireframe = [];
            foreach (int cell in afterReserve)
            {
                afterWireframe.Add(cell);
            }

            foreach (int cell in footprints.Reserve)
            {
                afterWireframe.Add(cell);
            }

            HashSet<int> afterLabels = [];
            foreach (int cell in afterWireframe)
            {
                afterLabels.Add(cell);
            }

            foreach (int cell in footprints.Wireframe)
            {
                afterLabels.Add(cell);
            }

            HashSet<int> afterHyper = [];
            foreach (int cell in afterLabels)
            {
                afterHyper.Add(cell);
            }

            // Hyper's stage also accepts every upgrade label's cells, so Hyper's box may cover the
            // neighbouring labels it is drawn over.
            foreach (int cell in PauseEquipmentControls.Upgrades.SelectMany(
                control => labels.PageCells(control.Label)))
            {
                afterHyper.Add(cell);
            }

            return new PageParts(maps, footprints, afterReserve, afterWireframe, afterLabels, afterHyper);
        }

        internal ScreenPictureSubject Part(
            string name,
            BackgroundTile[] page,
            IReadOnlyCollection<int> cells,
            HashSet<int> later)
        {
            // The box is the smallest rectangle of rows and columns around the cells. For example,
            // cells 33 and 66 give columns 1 to 2 and rows 1 to 2, so bounds are 33, 34, 65 and
            // 66. An empty cells collection makes Min throw.
            int left = cells.Min(cell => cell % Columns);
            int right = cells.Max(cell => cell % Columns);
            int top = cells.Min(cell => cell / Columns);
            int bottom = cells.Max(cell => cell / Columns);
            int[] bounds = Enumerable.Range(top, bottom - top + 1)
                .SelectMany(row => Enumerable.Range(row * Columns + left, right - left + 1))
                .ToArray();
            // A box cell outside the part passes only if no part changes it or a later stage
            // overwrites it. Any other changing cell inside the box makes the method throw.
            foreach (int cell in bounds.Except(cells))
            {
                if (dynamic.Contains(cell) && !later.Contains(cell))
                {
                    throw new InvalidDataException(
                        $"Picture {name}'s bounds cover cell {cell}, which a part of the equipment page placed before it writes.");
                }
            }

            // The picture covers the whole rectangle in row-major order, not just the part's own
            // cells.
            return ScreenPictureSubject.Cells(name, page, Columns, bounds);
        }
    }

    /// <summary>Every cell a derived picture of the page can change, in cell order, and the cell lists
    /// each picture's bounds are taken from.</summary>
    private sealed record PageFootprints(
        int[] Dynamic,
        int[] HyperColumn,
        int[] Wireframe,
        int[] Reserve,
        int[] Mode,
        int[] Tank,
        int[] Arrow)
    {
        /// <summary>
        /// Resolves the footprints from the art, checking that Hyper's label lies within the beam labels
        /// and that no two parts of the page write the same cell.
        /// </summary>
        internal static PageFootprints Of(ImportAreaMapPresentation maps)
        {
            PauseEquipmentLabelPresentation labels = maps.Pause.EquipmentLabels;
            PauseReserveUiPresentation reserveUi = maps.Pause.ReserveUi;
            // The wireframe is a fixed block of 17 rows of 8 cells. Its first cell is 236, which
            // is row 7, column 12 of the 32-column screen, so the block spans columns 12 to 19 and
            // rows 7 to 23.
            int[] wireframe = [.. Enumerable.Range(0, 17).SelectMany(
                row => Enumerable.Range(236 + row * Columns, 8))];
            int[] beamLabels = [.. PauseEquipmentControls.Upgrades
                .Where(control => PauseEquipmentLabels.IsOrdinaryBeam(control.Label))
                .SelectMany(control => labels.PageCells(control.Label))];
            int[] hyperLabel = [.. labels.PageCells(PauseEquipmentLabelId.Hyper)];
            // Hyper is drawn in place of beam labels, so its cells must be a subset of theirs. For
            // the same reason, Hyper's label is left out of the overlap check below.
            if (hyperLabel.Except([.. beamLabels]).Any())
            {
                throw new InvalidDataException("Hyper's label must lie within the beam labels it replaces.");
            }

            // The Mode, Manual and Auto cells are merged with Distinct into one part before the
            // overlap check, so cells they share do not count as a clash.
            int[] reserveModes =
                [.. new[] { PauseReserveLabel.Mode, PauseReserveLabel.Manual, PauseReserveLabel.Auto }
                    .SelectMany(reserveUi.LabelCells).Distinct()];
            int[] reserveTank = [.. reserveUi.LabelCells(PauseReserveLabel.ReserveTank)];
            int[] digits = [.. Enumerable.Range(0, 3).Select(reserveUi.DigitCell)];
            int[] arrowCells = [.. reserveUi.ArrowPageCells()];
            int[][] parts =
            [
                .. PauseEquipmentControls.Upgrades.Select(control => labels.PageCells(control.Label).ToArray()),
                wireframe,
                reserveModes,
                reserveTank,
                digits,
                arrowCells,
            ];

            HashSet<int> changing = [];
            // Every cell of every part must appear exactly once, and a repeat throws even within
            // one part. Each upgrade label counts as its own part, so no two labels may share a
            // cell.
            foreach (int cell in parts.SelectMany(part => part))
            {
                if (!changing.Add(cell))
                {
                    throw new InvalidDataException($"Two parts of the equipment page write cell {cell}; its pictures cannot keep them apart.");
                }
            }

            int[] reserve = [.. reserveModes, .. reserveTank, .. digits];
            // Dynamic is sorted ascending. HyperColumn is the beam labels' cells without repeats,
            // since Hyper's cells are already among them. Reserve joins the mode, tank and digit
            // cells.
            return new PageFootprints(
                [.. changing.Order()],
                [.. beamLabels.Union(hyperLabel)],
                wireframe,
                reserve,
                reserveModes,
                reserveTank,
                arrowCells);
        }
    }

    /// <summary>
    /// Each entry pairs a name with a function from PageParts to a picture. Every frame is laid
    /// from Reference and differs from it only in the part the picture shows.
    /// </summary>
    private static IEnumerable<NamedScreenPicture<PageParts>> Pictures()
    {
        // The base: the page before any of its changing parts are applied.
        yield return new NamedScreenPicture<PageParts>(
            "Pause.Equipment.Base",
            page => ScreenPictureSubject.Page(
                "Pause.Equipment.Base",
                page.Maps.Pause.EquipmentBase.CreateTilemap(),
                Columns,
                page.Footprints.Dynamic));

        foreach (PauseUpgradeControl control in PauseEquipmentControls.Upgrades)
        {
            foreach (PauseEquipmentLabelState state in PauseSheetFrameOrder.LabelStates)
            {
                string name = PauseEquipmentPictures.LabelFrame(control.Label, state);
                yield return new NamedScreenPicture<PageParts>(name, page =>
                {
                    // Only this upgrade's label state differs from Reference, and every other
                    // label stays Blank.
                    BackgroundTile[] screen = LayOut(
                        page.Maps,
                        Reference with
                        {
                            Labels = Reference.Labels.Replace(
                                Reference.Label(control.Label), new ShownEquipmentLabel(control.Label, state)),
                        });
                    List<int> cells = [];
                    cells.AddRange(page.Maps.Pause.EquipmentLabels.PageCells(control.Label));
                    // Bounded against AfterLabels, a label's box may cover wireframe, reserve or
                    // arrow cells, but not another upgrade's label.
                    return page.Part(name, screen, cells, page.AfterLabels);
                });
            }
        }

        // Hyper's label, drawn over the beam labels.
        yield return new NamedScreenPicture<PageParts>(
                "Pause.Equipment.Beams.Hyper",
                page => page.Part(
                    "Pause.Equipment.Beams.Hyper",
                    LayOut(page.Maps, Reference with { HyperBeam = true }),
                    page.Footprints.HyperColumn,
                    page.AfterHyper));

        foreach (PauseWireframe wireframe in PauseSheetFrameOrder.Wireframes)
        {
            string name = PauseEquipmentPictures.WireframeFrame(wireframe);
            yield return new NamedScreenPicture<PageParts>(
                name,
                page => page.Part(
                    name,
                    LayOut(page.Maps, Reference with { Wireframe = wireframe }),
                    page.Footprints.Wireframe,
                    page.AfterWireframe));
        }

        // With no reserve display, none of the gauge's labels or digits are written, so this frame
        // shows the base under the whole reserve footprint.
        yield return new NamedScreenPicture<PageParts>("Pause.Equipment.Reserve.Absent",
                page => page.Part(
                    "Pause.Equipment.Reserve.Absent",
                    LayOut(page.Maps, Reference),
                    page.Footprints.Reserve,
                    page.AfterReserve));

        // One per gauge mode's label.
        foreach (ReserveTankMode mode in PauseSheetFrameOrder.ReserveModes)
        {
            string name = PauseEquipmentPictures.ReserveModeFrame(mode);
            yield return new NamedScreenPicture<PageParts>(name,
                    page => page.Part(
                        name,
                        LayOut(page.Maps, Reference with { Reserve = new ShownReserveDisplay(mode, 0) }),
                        page.Footprints.Mode,
                        page.AfterReserve));
            // The tank label is written the same way for any shown reserve display, so a single
            // frame, emitted right after mode None's frame, is enough.
            if (mode == ReserveTankMode.None)
            {
                yield return new NamedScreenPicture<PageParts>("Pause.Equipment.Reserve.Tank",
                        page => page.Part(
                            "Pause.Equipment.Reserve.Tank",
                            LayOut(page.Maps, Reference with { Reserve = new ShownReserveDisplay(mode, 0) }),
                            page.Footprints.Tank,
                            page.AfterReserve));
            }
        }

        // placeValue runs 100, 10, 1 while place runs 0, 1, 2. The shown amount puts the digit in
        // that place with zeros elsewhere: for example, place 1 with digit 7 gives 70.
        for (int placeValue = 100, place = 0; place < 3; place++, placeValue /= 10)
        {
            for (int digit = 0; digit < 10; digit++)
            {
                string name = PauseEquipmentPictures.ReserveDigitFrame(place, digit);
                // Copied on each iteration because a for-loop variable is shared by every lambda
                // that captures it, and these lambdas run only after the loop has moved on.
                int digitPlace = place;
                int shown = digit * placeValue;
                yield return new NamedScreenPicture<PageParts>(name,
                        page => page.Part(
                            name,
                            LayOut(page.Maps, Reference with { Reserve = new ShownReserveDisplay(ReserveTankMode.None, shown) }),
                            [page.Maps.Pause.ReserveUi.DigitCell(digitPlace)],
                            page.AfterReserve));
            }
        }

        // The arrow has no later writer.
        foreach (ShownReserveArrow arrow in PauseSheetFrameOrder.ReserveArrows)
        {
            string name = PauseEquipmentPictures.ReserveArrowFrame(arrow);
            // With an empty later set, any changing cell in the arrow's box other than its own
            // throws.
            yield return new NamedScreenPicture<PageParts>(name,
                    page => page.Part(
                        name,
                        LayOut(page.Maps, Reference with { Arrow = arrow }),
                        page.Footprints.Arrow,
                        []));
        }
    }

    /// <summary>The reference page every equipment-page frame is laid from: every label missing, no
    /// Hyper Beam, the first suit and boots, no reserve display, and no arrow.</summary>
    internal static ShownEquipmentPage Reference { get; } = new(
        [.. PauseEquipmentControls.Upgrades.Select(
            control => new ShownEquipmentLabel(control.Label, PauseEquipmentLabelState.Blank))],
        HyperBeam: false,
        new PauseWireframe(PauseWireframeSuit.Base, PauseWireframeBoots.Base),
        Reserve: null,
        ShownReserveArrow.None);
}
