using System.Text.Json;

using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Writes the shared picture store: the sheets' pictures resolved to one
/// ordered identity list, packed into a run of pages, each map written once per
/// installation. The store is ONE set of files for the whole installation rather than one
/// per sheet; the manifests only point into it, so the store is complete before any
/// manifest is written.</summary>
internal static partial class PictureStoreWriter
{
    private const string RecolourRegionMapTag = "R";
    private const string BlendMapTag = "B";

    /// <summary>Writes the store's directory for the sheet families given and rewrites
    /// their manifests to reference it.</summary>
    /// <param name="content">Content directory of the installation.</param>
    /// <param name="families">Sheet families being extracted, each file-preparation done.</param>
    internal static void Write(string content, IReadOnlyList<InstalledSheetFamily> families)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        Ensure.NotNull(families);

        // Trimming matters because GetDirectoryName returns a parent without its trailing
        // separator, so "C:\game\content\" must become "C:\game\content" before the two are
        // compared.
        string root = Path.TrimEndingDirectorySeparator(Path.GetFullPath(content));
        var store = new StoreContents();
        var sheets = new List<SheetPictures>();
        var directoryNames = new HashSet<string>(StringComparer.Ordinal);

        // Every family is checked and resolved in memory before anything is written, so a rejected
        // family leaves no store and no manifest behind.
        foreach (InstalledSheetFamily family in families)
        {
            Ensure.NotNull(family);
            // "..\other-content\sheets" and "..\textures" each "name" a family while writing
            // beside a foreign installation's pictures.
            if (!string.Equals(
                    Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(Path.GetFullPath(family.Directory))),
                    root,
                    StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(
                    $"Sheet family directory {family.Directory} does not lie directly under content directory {root}.",
                    nameof(families));
            }
            // Directory names are compared ordinally here, so names differing only in case count
            // as distinct.
            if (!directoryNames.Add(family.DirectoryName))
            {
                throw new ArgumentException(
                    $"Sheet family {family.DirectoryName} is written twice.",
                    nameof(families));
            }

            // Same installed-name shape SpriteSheetStore.Write enforces, failed before the
            // pictures are stored rather than after.
            var names = new HashSet<string>(StringComparer.Ordinal);
            foreach (NamedInstalledSheet sheet in family.Sheets.OrderBy(sheet => sheet.Name, StringComparer.Ordinal))
            {
                // Sorting first puts equal names next to each other, so the second of any pair is
                // the one reported.
                if (!names.Add(sheet.Name))
                {
                    throw new InvalidDataException(
                        $"Sheet family {family.DirectoryName} installs two sheets named {sheet.Name}.");
                }

                // Sheet order is ordinal, so a picture shown by more than one sheet is
                // described by the same one whatever order the families were given in.
                sheets.Add(new SheetPictures(family, sheet, Store(family, sheet, store)));
            }
        }

        // The pitch names a page's shelves: the widest stored picture is the widest any
        // shelf must hold.
        List<StoredPicture> pictures = store.Pictures;
        // An empty store gives a pitch of 0.
        int pitch = pictures.Count == 0 ? 0 : pictures.Max(picture => (int)picture.Content.Rectangle.Size.X);
        var shelves = new PicturePageShelves(pitch);
        var slots = new Dictionary<int, int>();
        var placements = new Dictionary<StoredPicture, PicturePlacement>(ReferenceEqualityComparer.Instance);
        foreach (StoredPicture picture in pictures)
        {
            int page = shelves.Place(picture.Content.Rectangle.Size, out Position16<ImagePixels> corner);
            // Slots count up per page in store order, so the third picture placed on page 1 is
            // tagged "P1-0002". Page and slot together keep every tag unique. D4 only pads, so a
            // slot past 9999 gets a longer tag.
            int slot = slots.GetValueOrDefault(page);
            slots[page] = slot + 1;
            placements.Add(picture, new PicturePlacement(page, corner, $"P{page}-{slot:D4}"));
        }

        IReadOnlyList<Extent16<ImagePixels>> pages = shelves.Pages;
        WriteStore(root, pages, store, placements);
        foreach (InstalledSheetFamily family in families)
        {
            // Sheets are matched to a family by reference, so two families that compare equal
            // still get only their own manifests.
            WriteManifests(
                family,
                [.. sheets.Where(sheet => ReferenceEquals(sheet.Family, family))],
                placements);
        }
    }

    /// <summary>Resolves every content of one sheet against the store: which stored picture
    /// each manifest frame shows, where it lies relative to the frame, and which maps it
    /// carries, those maps each registered once.</summary>
    private static Dictionary<FrameRectangle, ShownPicture> Store(
        InstalledSheetFamily family,
        NamedInstalledSheet sheet,
        StoreContents store)
    {
        InstalledSheet installed = Ensure.NotNull(sheet.Sheet);
        InstalledImagePlanes image = installed.Image;
        string sheetName = family.DirectoryName + "/" + sheet.Name;
        var shownAt = new Dictionary<FrameRectangle, ShownPicture>();
        // Frames sharing one rectangle show one picture, taken in the rectangles' order. An
        // empty rectangle is not shown at all rather than shown as nothing.
        foreach (IGrouping<FrameRectangle, string> frames in installed.Manifest.Frames
                     .GroupBy(frame => new FrameRectangle(frame.Value.Corner, frame.Value.Size), frame => frame.Key)
                     .Where(rectangle => !rectangle.Key.IsEmpty)
                     .OrderBy(rectangle => rectangle.Key.Corner.Y)
                     .ThenBy(rectangle => rectangle.Key.Corner.X)
                     .ThenBy(rectangle => rectangle.Key.Size.Y)
                     .ThenBy(rectangle => rectangle.Key.Size.X))
        {
            // The Y, X, height, width order fixes which rectangle first stores a shared picture,
            // so store order and tags do not depend on the manifest's frame order.
            InstalledPictureContent whole;
            try
            {
                // The sheet name is prefixed so the failure says where it came from, and the
                // original stays as the inner exception.
                whole = new InstalledPictureContent(image, frames.Key);
            }
            catch (InvalidDataException exception)
            {
                throw new InvalidDataException(
                    $"Sheet {sheetName}: {exception.Message}", exception);
            }

            string frameNames = string.Join(", ", frames.Order(StringComparer.Ordinal));
            if (whole.IsClear)
            {
                // A frame showing nothing carries no recolour region and no blending either.
                if (!image.IsClear(frames.Key))
                {
                    throw new InvalidDataException(
                        $"Sheet {sheetName} frame(s) [{frameNames}] at {frames.Key} show no pixel "
                        + "but a recolour region or blending.");
                }
                // A clear frame gets no entry in shownAt, so Manifest later leaves it unchanged.
                continue;
            }

            // With ShownWhole, the picture is one period from the frame's own corner, so it is
            // stored once and repeated. Otherwise it is trimmed to its content box: a frame at
            // (16,32) whose content box starts at (18,35) is stored with offset (2,3).
            FrameRectangle shown = installed.ShownWhole
                ? new FrameRectangle(frames.Key.Corner, image.Period(frames.Key))
                : image.ContentBox(frames.Key);
            bool repeats = installed.ShownWhole && shown != frames.Key;
            // The whole content is reused when nothing was trimmed, rather than built a second
            // time.
            InstalledPictureContent content = shown == frames.Key ? whole : new InstalledPictureContent(image, shown);
            // Lookup is by content value, so equal pixels from any sheet share one stored picture.
            // The sheet and frames recorded are those of the first sighting.
            if (!store.PictureOf.TryGetValue(content, out StoredPicture? stored))
            {
                stored = new StoredPicture(content, sheetName, frameNames);
                store.PictureOf.Add(content, stored);
                store.Pictures.Add(stored);
            }
            shownAt.Add(frames.Key, new ShownPicture(
                stored,
                shown.Corner - frames.Key.Corner,
                store.RecolourRegionMaps.Named(content.RecolourRegions),
                store.BlendMaps.Named(content.Blending),
                repeats));
        }
        return shownAt;
    }

    private static void WriteStore(
        string root,
        IReadOnlyList<Extent16<ImagePixels>> pages,
        StoreContents store,
        Dictionary<StoredPicture, PicturePlacement> placements)
    {
        // Every picture is admitted to the registry first, and sorted onto its page.
        var registry = new SheetPictureRegistry();
        var onPage = new List<StoredPicture>[pages.Count];
        for (int page = 0; page < pages.Count; page++)
        {
            onPage[page] = [];
        }
        foreach (StoredPicture picture in store.Pictures)
        {
            registry.Admit(picture.Content, picture.Sheet, picture.Frames);
            // Each page's list keeps store order, so pictures are copied in the same order their
            // slots were numbered.
            onPage[placements[picture].Page].Add(picture);
        }

        string directory = Path.Combine(root, "pictures");
        Directory.CreateDirectory(directory);

        // Pages are independent of each other and encoded in parallel, with one set of
        // encode buffers per worker.
        Parallel.For(
            0,
            pages.Count,
            () => new RgbaPngBuffers(),
            (page, _, png) =>
            {
                // Each worker writes its own page file and only reads the shared lists and
                // placements. Its buffers come from localInit and are disposed in localFinally.
                WritePage(directory, page, pages[page], onPage[page], placements, png);
                return png;
            },
            static png => png.Dispose());
        // Write returns null when no map of a kind was registered, and then no map file is
        // written.
        StoredMapsDocument? recolourRegionMaps = store.RecolourRegionMaps.Write(
            PictureStoreFiles.RecolourRegionMapsFile(root),
            RecolourRegionMapFile.Encode);
        StoredMapsDocument? blendMaps = store.BlendMaps.Write(
            PictureStoreFiles.BlendMapsFile(root),
            BlendMapFile.Encode);
        Dictionary<string, StoredPictureDocument> pictures = store.Pictures.ToDictionary(
            picture => placements[picture].Tag,
            picture =>
            {
                PicturePlacement placement = placements[picture];
                return new StoredPictureDocument
                {
                    Page = placement.Page,
                    Corner = placement.Corner,
                    Size = picture.Content.Rectangle.Size
                };
            },
            StringComparer.Ordinal);
        File.WriteAllBytes(
            Path.Combine(directory, PictureStoreFiles.IndexFileName),
            JsonSerializer.SerializeToUtf8Bytes(
                new PictureStoreIndex(
                    5,
                    pages.Count,
                    pictures,
                    recolourRegionMaps,
                    blendMaps),
                AssetExtractionJson.Info(PictureStoreIndex.JsonOptions)));
    }

    private static void WritePage(
        string directory,
        int page,
        Extent16<ImagePixels> size,
        List<StoredPicture> pictures,
        Dictionary<StoredPicture, PicturePlacement> placements,
        RgbaPngBuffers png)
    {
        // A page is built picture by picture by copy only.
        var image = new InstalledImagePlanes(new SpriteImagePixels(new RgbaPixel[size.X * size.Y], null, null), size);
        foreach (StoredPicture picture in pictures)
        {
            picture.Content.CopyPixelsTo(image, placements[picture].Corner);
        }
        WriteFile(
            Path.Combine(directory, PictureStoreFiles.PageFile(page)),
            RgbaPng.Encode(size, image.Planes.Pixels, png));
    }

    private static void WriteManifests(
        InstalledSheetFamily family,
        SheetPictures[] sheets,
        Dictionary<StoredPicture, PicturePlacement> placements)
    {
        // Manifest bytes are computed in parallel, then written together.
        var manifests = new KeyValuePair<string, byte[]>[sheets.Length];
        // Each index writes only its own array slot, so no lock is needed, and the manifests keep
        // the sheets' order whatever order the workers finish in.
        Parallel.For(0, sheets.Length, index =>
        {
            SheetPictures sheet = sheets[index];
            manifests[index] = KeyValuePair.Create(sheet.Sheet.Name, Manifest(sheet, placements));
        });
        SpriteSheetStore.Write(family.Directory, manifests);
    }

    private static byte[] Manifest(SheetPictures sheet, Dictionary<StoredPicture, PicturePlacement> placements)
    {
        InstalledSheetDocument manifest = sheet.Sheet.Sheet.Manifest;
        Dictionary<string, InstalledSheetFrameDocument> frames = manifest.Frames.ToDictionary(
            frame => frame.Key,
            frame =>
            {
                if (!sheet.ShownAt.TryGetValue(
                    new FrameRectangle(frame.Value.Corner, frame.Value.Size),
                    out ShownPicture? shown))
                {
                    // Empty or clear rectangles were never stored, so their frames pass through
                    // unchanged.
                    return frame.Value;
                }
                // The with expression copies the frame document and replaces only its picture
                // reference.
                return frame.Value with { Picture = shown.ReferenceAt(placements[shown.Picture]) };
            },
            StringComparer.Ordinal);
        return SpriteSheetManifestWriter.Write(manifest with { Frames = frames });
    }

    private static void WriteFile(string path, byte[] bytes)
    {
        Directory.CreateDirectory(Ensure.NotNull(Path.GetDirectoryName(path)));
        // CreateNew throws if the file already exists, so a page or map file is never overwritten.
        using var stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write);
        stream.Write(bytes);
    }

    /// <summary>What the store being written holds: which pictures, which content becomes
    /// which one, and every map once, registered by its value.</summary>
    private sealed class StoreContents
    {
        internal List<StoredPicture> Pictures { get; } = [];
        internal Dictionary<InstalledPictureContent, StoredPicture> PictureOf { get; } = [];
        internal StoredMaps<int> RecolourRegionMaps { get; } = new(RecolourRegionMapTag, "recolour-region");
        internal StoredMaps<bool> BlendMaps { get; } = new(BlendMapTag, "blend");
    }

    private sealed class StoredPicture(InstalledPictureContent content, string sheet, string frames)
    {
        internal InstalledPictureContent Content { get; } = content;

        internal string Sheet { get; } = sheet;

        internal string Frames { get; } = frames;
    }

    private sealed record PicturePlacement(int Page, Position16<ImagePixels> Corner, string Tag);

    /// <summary>Stored maps under the names the picture documents carry, each registered by
    /// its value so a later picture with equal values gets the same name; the prefix tells
    /// the kinds of map apart.</summary>
    private sealed class StoredMaps<T>(string prefix, string kind) where T : unmanaged, IEquatable<T>
    {
        private readonly Dictionary<PictureMap<T>, string> tags = [];
        private readonly List<KeyValuePair<string, PictureMap<T>>> maps = [];

        internal string? Named(PictureMap<T>? map)
        {
            // A picture without this kind of map carries a null reference, not a tag.
            if (map is null)
            {
                return null;
            }
            if (tags.TryGetValue(map, out string? tag))
            {
                return tag;
            }
            // Tags number maps in registration order under the kind's prefix, so the third
            // recolour-region map is "R0002".
            tag = prefix + maps.Count.ToString("D4");
            tags.Add(map, tag);
            maps.Add(KeyValuePair.Create(tag, map));
            return tag;
        }

        internal StoredMapsDocument? Write(
            string path,
            Func<List<KeyValuePair<string, PictureMap<T>>>, byte[]> encode)
        {
            // With no maps there is no file, and the index carries null for this kind.
            if (maps.Count == 0)
            {
                return null;
            }

            // A map is written once per installation: two entries holding the same
            // values are an error.
            var once = new Dictionary<PictureMap<T>, string>();
            foreach ((string tag, PictureMap<T> map) in maps)
            {
                if (!once.TryAdd(map, tag))
                {
                    throw new InvalidDataException(
                        $"The {kind} maps {once[map]} and {tag} hold the same values, and both were written: a map is written once per installation (#1644).");
                }
            }

            WriteFile(path, encode(maps));
            return new StoredMapsDocument
            {
                // Each map's size is recorded beside the file.
                Maps = maps.ToDictionary(
                    map => map.Key,
                    map => map.Value.Size,
                    StringComparer.Ordinal)
            };
        }
    }

    /// <summary>One sheet whose manifest references the store: its family and document for
    /// the manifest itself, the frame rectangle each shown picture belongs at.</summary>
    private sealed record SheetPictures(
        InstalledSheetFamily Family,
        NamedInstalledSheet Sheet,
        Dictionary<FrameRectangle, ShownPicture> ShownAt);

    /// <summary>What one manifest frame shows: the stored picture and its corner relative
    /// to the frame, its map references, and whether the picture repeats over the frame
    /// rather than filling it once.</summary>
    private sealed record ShownPicture(
        StoredPicture Picture,
        Offset16<ImagePixels> Offset,
        string? RecolourRegionMap,
        string? BlendMap,
        bool Repeats)
    {
        internal InstalledPictureReferenceDocument ReferenceAt(PicturePlacement placement) => new()
        {
            Tag = placement.Tag,
            Page = placement.Page,
            Corner = placement.Corner,
            Size = Picture.Content.Rectangle.Size,
            Offset = Offset,
            RecolourRegionMap = RecolourRegionMap,
            BlendMap = BlendMap,
            Repeats = Repeats
        };
    }
}
