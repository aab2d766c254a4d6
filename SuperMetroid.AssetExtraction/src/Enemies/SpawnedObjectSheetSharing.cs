using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Packs every spawned object's pictures onto sheets. Several objects may hold the same picture, and
/// such a picture is put on a common <see cref="InstalledSheet"/> that all of them share. Every other
/// picture goes on a sheet of the object's own.
/// </summary>
internal static partial class SpawnedObjectSheetSharing
{
    /// <summary>Gives each object its own sheet and the common sheets for the frames it shares with others.</summary>
    internal static SharedSpawnedSheets Share(List<SpriteSheetLayout> layouts)
    {
        Ensure.NotNull(layouts);

        // Pass one, painting every layout in parallel.
        PaintedSheet[] painted = new PaintedSheet[layouts.Count];
        // Each worker reuses its own canvas, and each index writes only its own slot, so no
        // locking is needed.
        Parallel.For(
            0,
            layouts.Count,
            () => new SpriteSheetCanvas(),
            (index, _, canvas) =>
            {
                painted[index] = PaintedSheet.Paint(layouts[index], canvas);
                return canvas;
            },
            _ => { });

        // Every distinct picture, with the sheets that hold it. `HeldPicture.IsCommon` is only a verdict
        // once every sheet has been read.
        List<HeldPicture> held = [];
        Dictionary<string, HeldPicture> byLook = new(System.StringComparer.Ordinal);
        Dictionary<string, HeldPicture>[] sheetPictureOf = new Dictionary<string, HeldPicture>[painted.Length];
        for (int sheet = 0; sheet < painted.Length; sheet++)
        {
            sheetPictureOf[sheet] = new Dictionary<string, HeldPicture>(System.StringComparer.Ordinal);
            foreach ((string name, SheetPicture painting) in painted[sheet].Frames)
            {
                SheetPictureColouring shown = SheetPictureColouring.Of(painted[sheet].Document, painting.Rows);
                SheetPictureLook look = painting.LookIn(shown);

                if (!byLook.TryGetValue(look.Key, out HeldPicture? picture))
                {
                    // The first painting seen stands for the picture. Later holders add only names
                    // and shades.
                    byLook.Add(look.Key, picture = new HeldPicture(painting, shown, look));
                    held.Add(picture);
                }

                picture.HeldBy(sheet, name, shown, look);
                sheetPictureOf[sheet].Add(name, picture);
            }
        }

        // Common pictures go onto the first common sheet that takes them, or onto a new one.
        List<PictureSheetPlan> plans = [];
        Dictionary<HeldPicture, PictureSheetPlan> commonSheetOf = new(ReferenceEqualityComparer.Instance);
        // Runs only after every sheet has been read, because IsCommon can still change while later
        // sheets are added. The order of held follows first appearance, so the common sheets come
        // out the same on every run.
        foreach (HeldPicture picture in held.Where(picture => picture.IsCommon))
        {
            // FirstOrDefault stops at the first plan whose TryTake succeeds, so only that plan
            // takes the picture. A name clash or unmergeable colouring on every existing plan
            // opens a new common sheet.
            PictureSheetPlan? plan = plans.FirstOrDefault(plan => plan.TryTake(picture));
            if (plan is null)
            {
                // plans.Count is read before the add, so the first common sheet is numbered 0.
                plan = new PictureSheetPlan(picture, sheet: $"Spawned-Common {plans.Count}");
                plans.Add(plan);
            }

            commonSheetOf.Add(picture, plan);
        }

        // The rest of each sheet's pictures go onto a sheet of its own.
        PictureSheetPlan?[] ownOf = new PictureSheetPlan?[painted.Length];
        for (int sheet = 0; sheet < painted.Length; sheet++)
        {
            // A picture drawn under two names on one sheet appears twice among the values, so
            // Distinct keeps Take from seeing its own names already claimed and throwing.
            foreach (HeldPicture art in sheetPictureOf[sheet].Values.Distinct().Where(picture => !picture.IsCommon))
            {
                PictureSheetPlan? plan = ownOf[sheet];
                if (plan is not null)
                {
                    // A non-common picture's names all come from this one sheet, so a clash here
                    // can only come from colourings that will not merge, and Take throws.
                    plan.Take(art);
                }
                else
                {
                    ownOf[sheet] = new PictureSheetPlan(art, $"spawned-object sheet {sheet}");
                }
            }
        }

        // Common sheets come first, then own sheets in object order. Objects without an own sheet
        // are dropped here.
        List<PictureSheetPlan> all = [.. plans, .. ownOf.OfType<PictureSheetPlan>()];

        // Pass two, installing the planned sheets in parallel.
        PictureSheetPlan[] planned = [.. all];
        InstalledSheet[] installs = new InstalledSheet[planned.Length];
        Parallel.For(
            0,
            planned.Length,
            () => new InstalledSheetPainter(),
            (index, _, painter) =>
            {
                installs[index] = painter.Install(planned[index].Layout());
                return painter;
            },
            _ => { });

        Dictionary<PictureSheetPlan, InstalledSheet> installOf = new(ReferenceEqualityComparer.Instance);
        // installs lines up with planned by index.
        foreach ((PictureSheetPlan plan, InstalledSheet install) in planned.Zip(installs))
        {
            installOf.Add(plan, install);
        }

        // Every object gets its own installed sheet, if it has one, and the installed common sheet of
        // each frame it shares.
        SpawnedSheetShare[] result = new SpawnedSheetShare[painted.Length];
        for (int sheet = 0; sheet < painted.Length; sheet++)
        {
            PictureSheetPlan? own = ownOf[sheet];
            result[sheet] = new SpawnedSheetShare(
                own is not null ? installOf[own] : null,
                sheetPictureOf[sheet]
                    .Where(frame => frame.Value.IsCommon)
                    .ToDictionary(kv => kv.Key, kv => installOf[commonSheetOf[kv.Value]], StringComparer.Ordinal));
        }

        return new SharedSpawnedSheets(result);
    }

    /// <summary>
    /// One distinct picture and every sheet that holds it. Held by more than one sheet, it is a common
    /// picture.
    /// </summary>
    private sealed partial class HeldPicture : IStateGraphNode
    {
        private readonly SheetPictureLook look;
        private readonly HashSet<int> holders = [];
        private readonly HashSet<string> nameSet = new(StringComparer.Ordinal);

        public HeldPicture(SheetPicture picture, SheetPictureColouring colouring, SheetPictureLook look)
        {
            Picture = picture;
            Colouring = colouring;
            this.look = look;
        }

        public SheetPicture Picture { get; }

        public SheetPictureColouring Colouring { get; private set; }

        /// <summary>The names the frames are known by.</summary>
        public List<string> Names { get; } = [];

        /// <summary>True when more than one sheet holds it.</summary>
        public bool IsCommon => holders.Count > 1;

        public void HeldBy(int sheet, string name, SheetPictureColouring colouring, SheetPictureLook shownAs)
        {
            holders.Add(sheet);
            if (nameSet.Add(name))
            {
                Names.Add(name);
            }

            // Each holder may show the picture with different inks, so the shades are merged
            // across every holder, not taken from the first one only.
            Colouring = Colouring.WithShadesOf(colouring, shownAs.ShownInks, look.ShownInks);
        }
    }

    /// <summary>
    /// One sheet and the pictures it is about to hold, with the colouring merged from all of them.
    /// </summary>
    private sealed partial class PictureSheetPlan : IStateGraphNode
    {
        private readonly List<HeldPicture> pictures = [];
        private readonly HashSet<string> names = new(StringComparer.Ordinal);

        private SheetPictureColouring colouring;

        public PictureSheetPlan(HeldPicture first, string sheet)
        {
            Sheet = sheet;
            // Add merges no colouring, so the plan starts from the first picture's colouring.
            colouring = first.Colouring;
            Add(first);
        }

        /// <summary>The name of the sheet.</summary>
        public string Sheet { get; }

        /// <summary>
        /// Adds a picture if none of its names is on the sheet yet and its colouring merges with the
        /// sheet's, and says whether it did.
        /// </summary>
        public bool TryTake(HeldPicture picture)
        {
            // Refusing a shared name keeps each frame name unique on a sheet. A merge that yields
            // no colouring means the two colourings cannot share the sheet.
            if (picture.Names.Any(names.Contains) ||
                colouring.MergedWith(picture.Colouring) is not SheetPictureColouring merged)
            {
                return false;
            }

            colouring = merged;
            Add(picture);
            return true;
        }

        public void Take(HeldPicture picture)
        {
            if (!TryTake(picture))
            {
                throw new InvalidOperationException($"Frame {picture.Names[0]} of {Sheet} clashes with the sheet's other pictures.");
            }
        }

        public PictureSheetLayout Layout() =>
            new(pictures.Select(picture => new NamedSheetPicture(picture.Picture, picture.Names)).ToArray(),
                colouring,
                Sheet);

        /// <summary>Holds a picture and claims its names.</summary>
        private void Add(HeldPicture picture)
        {
            pictures.Add(picture);
            names.UnionWith(picture.Names);
        }
    }
}
