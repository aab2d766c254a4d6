/*
 * Opens a picture store from its index file, once per directory, and uses it to check and build
 * sprite sheets. Open reads the index bytes and, under one shared lock, returns the store cached
 * for that full path if its saved bytes match exactly. Otherwise it builds a new store and puts it
 * in the cache in place of the old one. Building a store checks the index, reads only the PNG
 * header of each page, and sets up two map sets whose files are read on first lookup. RequireHolds
 * checks a sheet's frames against the pages, the picture table and the map listings. Assemble then
 * decodes pages and copies pixels and map values into a new image. The state-graph members write,
 * visit and restore the same fields in one fixed order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The picture store beside an installation: its index, its pages and its recolour-region and
/// blend map files. A store is opened once per directory and kept for as long as its index's
/// bytes stay the same; a changed index reopens it. Pages are decoded and map files read the
/// first time a picture needs them, and every frame a sheet names is checked against what the
/// store lists before the sheet's image is assembled from it.
/// </summary>
internal sealed partial class InstalledPictureStore : IStateGraphNode
{
    /// <summary>
    /// Guards the opened cache. Open holds it while comparing, building and replacing entries, so
    /// concurrent opens of the same directory are handled one after another.
    /// </summary>
    private static readonly Lock gate = new();
    /// <summary>
    /// Stores by full directory path with any trailing separator trimmed. Keys compare ordinally,
    /// so paths that differ only in letter case get separate entries.
    /// </summary>
    private static readonly Dictionary<string, InstalledPictureStore> opened = new(
                                                                           StringComparer.Ordinal);

    /// <summary>
    /// Field descriptors, each naming a saved field by its declaring type and field name. The
    /// writer, the visitor and the restoring constructor all use these five in the same order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_0 =
        new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore", "index");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_1 =
        new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore", "pages");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_2 =
        new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore", "tagged");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_3 =
        new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore", "recolourRegionMaps");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_4 =
        new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore", "blendMaps");

    /// <summary>
    /// Describing a store is the same as registering its type, which also covers every type
    /// reachable from its fields.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    /// <summary>
    /// Registers this type once: when Begin returns false the type is already known, which also
    /// ends recursion through nested registrations. It then names the type, supplies write, restore
    /// and visit callbacks, and registers the types held in its fields and statics.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(InstalledPictureStore)))
        {
            return;
        }

        __registry.Node<InstalledPictureStore>(
            new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore",
                               []),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(__writer),
            __reader => new InstalledPictureStore(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(__visitor));
        // Registers the types the fields hold: the index bytes, the page array, the tag table and
        // both map instantiations. The Lock is marked as unheld, and the cache dictionary type is
        // registered too.
        __registry.Array<byte>();
        __registry.Array<InstalledPage>();
        __registry.Dictionary<string, StoredPictureDocument>();
        InstalledMaps<int>.__StateRegister(__registry);
        InstalledMaps<bool>.__StateRegister(__registry);
        __registry.Unheld<Lock>();
        __registry.Dictionary<string, InstalledPictureStore>();
        InstalledPage.__StateRegister(__registry);
    }

    /// <summary>
    /// The restore order consists of this type's own fields only.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(IStateGraphWriter __writer) =>
        __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(__writer);

    /// <summary>
    /// Writes the field count, then each descriptor and value, in exactly the order the restoring
    /// constructor reads them. Changing the order in one place means changing it in the other.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_0);
        __writer.Write(index);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_1);
        __writer.Write(pages);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_2);
        __writer.Write(tagged);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_3);
        __writer.Write(recolourRegionMaps);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_4);
        __writer.Write(blendMaps);
    }

    /// <summary>
    /// Reports all five fields as children, so a walk of the graph reaches the index, the pages,
    /// the tag table and both map sets.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_0, index);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_1, pages);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_2, tagged);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_3, recolourRegionMaps);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_4, blendMaps);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(IStateGraphVisitor __visitor) =>
        __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore(__visitor);

    /// <summary>
    /// Rebuilds a store from saved state without touching the disk or checking the index again. The
    /// instance is handed to the reader before any field is read, and the five fields are then read
    /// in the writer's order.
    /// </summary>
    [SetsRequiredMembers]
    private InstalledPictureStore(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_0);
        index = __reader.Read<byte[]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_1);
        pages = __reader.Read<InstalledPage[]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_2);
        tagged = __reader.Read<Dictionary<string, StoredPictureDocument>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_3);
        recolourRegionMaps = __reader.Read<InstalledMaps<int>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_4);
        blendMaps = __reader.Read<InstalledMaps<bool>>();
    }

    /// <summary>The store's index, as it stood when this store was opened.</summary>
    private readonly byte[] index;

    /// <summary>
    /// One entry per page the index counts, indexed by page number. RequireHolds checks page
    /// numbers against this length before indexing.
    /// </summary>
    private readonly InstalledPage[] pages;
    /// <summary>
    /// The index's picture table, keyed by tag. A frame's page, corner and size must match its
    /// entry here exactly.
    /// </summary>
    private readonly Dictionary<string, StoredPictureDocument> tagged;
    /// <summary>
    /// Per-pixel integer recolour regions and per-pixel blend flags, both keyed by map tag. A set
    /// is None when the index has no section for it.
    /// </summary>
    private readonly InstalledMaps<int> recolourRegionMaps;
    private readonly InstalledMaps<bool> blendMaps;

    /// <summary>
    /// Builds a store from index bytes Open has already read, so the bytes later compared for reuse
    /// are exactly the content parsed here.
    /// </summary>
    private InstalledPictureStore(string directory, byte[] index)
    {
        this.index = index;
        // This path serves only as the description in parse and format errors; the content comes
        // from the bytes.
        string indexFile = Path.Combine(directory, PictureStoreFiles.IndexFileName);
        // Parses from a read-only stream over the bytes instead of rereading the file. A change to
        // the file after Open read it therefore cannot make the cached bytes and the parsed
        // content differ.
        PictureStoreIndex read = JsonAssetDocument.Read<PictureStoreIndex>(new MemoryStream(index,
                                                                                            writable: false),
                                                                           PictureStoreIndex.JsonOptions,
                                                                           "picture store index " +
                                                                           indexFile);
        // Rejects any version but 5, a negative page count and a missing picture table. A map
        // section that is present without its Maps table is also rejected, but a missing section
        // is allowed and yields None below.
        if (read.Version != 5 || read.PageCount < 0 ||
            read.Pictures is null || read.RecolourRegionMaps is { Maps: null } ||
            read.BlendMaps is { Maps: null })
        {
            throw new InvalidDataException($"Picture store index {indexFile} does not describe a " +
                                           "store of format 5.");
        }

        tagged = read.Pictures;
        // The installation directory is the parent of the store directory, and a root directory
        // has none and is rejected. The map-file paths below are derived from this parent, not
        // from the store directory.
        string asset = Path.GetDirectoryName(directory)
                    ?? throw new ArgumentException("Picture store directory " + directory +
                                                   " has no installation above it.", nameof(directory));
        // Runs before any page file is opened. If it or any later step throws, no store is cached,
        // because Open caches only a store whose construction finished.
        InstalledPictureFiles.RequireOnlyStorePictures(asset);
        // A page count of zero gives an empty array, and every frame that names a picture then
        // fails RequireHolds' page check.
        pages = new InstalledPage[read.PageCount];
        for (int page = 0; page < pages.Length; page++)
        {
            // Each page reads only its PNG header now. A missing or malformed page file therefore
            // fails the opening of the store, while pixel decoding waits for Assemble.
            pages[page] = new InstalledPage(Path.Combine(directory,
                                                         PictureStoreFiles.PageFile(page)));
        }

        // A present section gives maps read later from the installation's recolour-region file and
        // checked against the listed tags and sizes. An absent section gives an empty set whose
        // lookups all miss.
        recolourRegionMaps = read.RecolourRegionMaps is { } recolourIndex
            ? new InstalledMaps<int>(PictureStoreFiles.RecolourRegionMapsFile(asset),
                                     recolourIndex.Maps, RecolourRegionMapFile.Decode,
                                     "recolour-region")
            : InstalledMaps<int>.None("recolour-region");
        // The blend maps follow the same rule with their own file and decoder: listed maps are
        // read later, and an absent section gives None.
        blendMaps = read.BlendMaps is { } blendIndex
            ? new InstalledMaps<bool>(PictureStoreFiles.BlendMapsFile(asset), blendIndex.Maps,
                                      BlendMapFile.Decode, "blend")
            : InstalledMaps<bool>.None("blend");
    }

    /// <summary>
    /// The store in a directory: the one already open there while its index's bytes are unchanged,
    /// otherwise a newly opened one that takes its place.
    /// </summary>
    internal static InstalledPictureStore Open(string directory)
    {
        // Rejects null, empty or whitespace paths before any file access.
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // Makes the path absolute and drops a trailing separator, so "games/store" and
        // "games/store/" share one cache entry.
        string full = Path.TrimEndingDirectorySeparator(Path.GetFullPath(directory));
        // Read outside the lock, so a slow or missing file does not block other directories. A
        // missing index throws here and leaves the cache unchanged.
        byte[] index = File.ReadAllBytes(Path.Combine(full, PictureStoreFiles.IndexFileName));
        lock (gate)
        {
            // Reuse needs the same path key and byte-identical index content. Any edit to the
            // index, even to whitespace alone, gives a new store.
            if (opened.TryGetValue(full, out InstalledPictureStore? store)
             && store.index.AsSpan().SequenceEqual(index))
            {
                return store;
            }

            // Runs inside the lock, so concurrent opens wait for it. If it throws, any earlier
            // store for this path stays cached.
            store = new InstalledPictureStore(full, index);
            // The replaced store leaves the cache but stays usable by callers that already hold
            // it.
            opened[full] = store;
            return store;
        }
    }

    /// <summary>
    /// One page of the store, with its PNG header read and the image decoded only when a picture
    /// is first assembled off it.
    /// </summary>
    private sealed partial class InstalledPage : IStateGraphNode
    {
        /// <summary>
        /// Descriptors for the page's path, lazy image and size, in the order they are written and
        /// restored.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_0 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledPage", "path");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_1 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledPage", "image");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_2 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledPage", "Size");

        void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

        /// <summary>
        /// Registers the page type once, along with the lazy image, the size type and the Decode
        /// method. The registered method lets a saved lazy image be tied back to the restored
        /// page's Decode.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(InstalledPage)))
            {
                return;
            }

            __registry.Node<InstalledPage>(
                new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledPage",
                                   []),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(__writer),
                __reader => new InstalledPage(__reader, default(StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(__visitor));
            __registry.Lazy<InstalledImagePlanes>();
            Extent16<ImagePixels>.__StateRegister(__registry);
            // Turns a target back into its Decode delegate; a target that is not a page gives
            // null.
            __registry.Method<Func<InstalledImagePlanes>>(
                "SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledPage::Decode()",
                __target => __target is InstalledPage page
                    ? new Func<InstalledImagePlanes>(page.Decode)
                    : null);
        }

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(IStateGraphWriter __writer) =>
            __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(__writer);

        /// <summary>
        /// Writes the path, the lazy image and the size, the size as a value, in the order the
        /// restoring constructor reads them.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_0);
            __writer.Write(path);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_1);
            __writer.Write(image);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_2);
            __writer.WriteValue(Size);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_0, path);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_1, image);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(IStateGraphVisitor __visitor) =>
            __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage(__visitor);

        /// <summary>
        /// Restores a page without opening its file. The instance is handed to the reader first,
        /// then the three fields are read in the writer's order.
        /// </summary>
        [SetsRequiredMembers]
        private InstalledPage(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(3);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_0);
            path = __reader.Read<string>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_1);
            image = __reader.Read<Lazy<InstalledImagePlanes>>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledPage_2);
            Size = __reader.Read<Extent16<ImagePixels>>();
        }

        /// <summary>
        /// Full path of the page PNG, read again in full by Decode.
        /// </summary>
        private readonly string path;
        /// <summary>
        /// Decodes the page on first access to Image. Lazy's default thread-safe mode runs Decode
        /// at most once, and if it throws, that exception is cached and rethrown on every later
        /// access.
        /// </summary>
        private readonly Lazy<InstalledImagePlanes> image;

        /// <summary>
        /// Reads only the size from the header and leaves decoding for later.
        /// </summary>
        internal InstalledPage(string path)
        {
            this.path = path;
            try
            {
                using FileStream file = File.OpenRead(path);
                Size = RgbaPng.ReadSize(file);
            }
            catch (InvalidDataException invalid)
            {
                // Adds the page path to format errors. Other exceptions, such as a missing file,
                // pass through without it.
                throw new InvalidDataException("Picture-store page " + path + ": " +
                                               invalid.Message, invalid);
            }

            // Set after Size is known, so Decode can compare the decoded size with the header's.
            image = new Lazy<InstalledImagePlanes>(Decode);
        }

        /// <summary>
        /// The header's width and height. RequireHolds uses it to check that a picture's area lies
        /// on the page.
        /// </summary>
        internal Extent16<ImagePixels> Size { get; }

        internal InstalledImagePlanes Image => image.Value;

        /// <summary>
        /// Reads the whole file into memory and decodes it. The resulting pixels carry no recolour
        /// or blend planes.
        /// </summary>
        private InstalledImagePlanes Decode()
        {
            RgbaPixel[] pixels;
            Extent16<ImagePixels> size;
            try
            {
                pixels = RgbaPng.Read(new MemoryStream(File.ReadAllBytes(path), writable: false),
                                      out size);
            }
            catch (InvalidDataException invalid)
            {
                throw new InvalidDataException("Picture-store page " + path + ": " +
                                               invalid.Message, invalid);
            }

            // Compares the decoded size with the size from the header. A file replaced by one of
            // another size between the two reads fails here, which keeps the earlier bounds checks
            // valid for the decoded pixels.
            return size == Size
                ? new InstalledImagePlanes(new SpriteImagePixels(pixels, null, null), size)
                : throw new InvalidDataException("Picture-store page " + path +
                                                 " changed size after its header was read.");
        }
    }

    /// <summary>
    /// One of the store's per-rectangle map files, with the index's listing of which maps it holds
    /// and at what size. The file is read the first time a map is asked for, and the listing and
    /// the file must then agree: a listed map the file lacks, a map the listing lacks or a size
    /// the two disagree on marks a damaged store rather than a rectangle with no map.
    /// </summary>
    private sealed partial class InstalledMaps<T> : IStateGraphNode
        where T : unmanaged, IEquatable<T>
    {
        /// <summary>
        /// Descriptors for the map file's path, the kind word, the lazy map table and the listing.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_0 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledMaps`1", "path");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_1 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledMaps`1", "kind");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_2 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledMaps`1", "maps");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_3 =
            new("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledMaps`1", "Listed");

        void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

        /// <summary>
        /// Registers each instantiation once. The name carries T as its type argument, so int and
        /// bool map sets are told apart.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(InstalledMaps<T>)))
            {
                return;
            }

            __registry.Node<InstalledMaps<T>>(
                new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore+InstalledMaps`1",
                                   [typeof(T)]),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(__writer),
                __reader => new InstalledMaps<T>(__reader, default(StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(__visitor));
            PictureMap<T>.__StateRegister(__registry);
            __registry.Dictionary<string, PictureMap<T>>();
            __registry.Lazy<Dictionary<string, PictureMap<T>>>();
            Extent16<ImagePixels>.__StateRegister(__registry);
            __registry.Dictionary<string, Extent16<ImagePixels>>();
        }

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(IStateGraphWriter __writer) =>
            __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(__writer);

        /// <summary>
        /// Writes all four fields, including the lazy table, in the order the restoring constructor
        /// reads them.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(IStateGraphWriter __writer)
        {
            __writer.Fields(4);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_0);
            __writer.Write(path);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_1);
            __writer.Write(kind);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_2);
            __writer.Write(maps);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_3);
            __writer.Write(Listed);
        }

        /// <summary>
        /// Reports all four fields as children.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_0, path);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_1, kind);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_2, maps);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_3, Listed);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(IStateGraphVisitor __visitor) =>
            __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1(__visitor);

        /// <summary>
        /// Restores a map set without reading its map file. The fields are read in the writer's
        /// order after the instance is handed over.
        /// </summary>
        [SetsRequiredMembers]
        private InstalledMaps(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(4);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_0);
            path = __reader.Read<string>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_1);
            kind = __reader.Read<string>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_2);
            maps = __reader.Read<Lazy<Dictionary<string, PictureMap<T>>>>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledPictureStore_InstalledMaps_1_3);
            Listed = __reader.Read<Dictionary<string, Extent16<ImagePixels>>>();
        }

        /// <summary>
        /// The map file's path, or a bracketed placeholder for None. It appears in error messages
        /// and is passed to the decoder.
        /// </summary>
        private readonly string path;
        /// <summary>
        /// The word naming the kind of map in error messages, such as "blend".
        /// </summary>
        private readonly string kind;
        /// <summary>
        /// Decoded and checked maps by tag, built on the first Map call. Because Lazy caches its
        /// result or its exception, a damaged file fails every lookup in the same way.
        /// </summary>
        private readonly Lazy<Dictionary<string, PictureMap<T>>> maps;

        /// <summary>
        /// Reads nothing yet. The first Map call reads the whole file, decodes the bytes and path
        /// with the given function, and passes the result through Checked.
        /// </summary>
        internal InstalledMaps(string path, Dictionary<string, Extent16<ImagePixels>> listed,
                               Func<byte[], string, Dictionary<string, PictureMap<T>>> decode,
                               string kind)
        {
            this.path = path;
            this.kind = kind;
            Listed = Ensure.NotNull(listed, nameof(listed));
            maps = new Lazy<Dictionary<string, PictureMap<T>>>(
                () => Checked(decode(File.ReadAllBytes(path), path)));
        }

        /// <summary>
        /// An empty listing and an empty table, so Listed lookups in RequireListed and Map lookups
        /// always miss.
        /// </summary>
        private InstalledMaps(string kind)
        {
            path = "(no " + kind + " map file)";
            this.kind = kind;
            Listed = new Dictionary<string, Extent16<ImagePixels>>();
            maps = new Lazy<Dictionary<string, PictureMap<T>>>(
                () => new Dictionary<string, PictureMap<T>>());
        }

        /// <summary>The pictures' sizes, by the maps' tags: the store's index as it stood.</summary>
        internal Dictionary<string, Extent16<ImagePixels>> Listed { get; }

        /// <summary>A store written before any picture had such a map: every lookup then misses.</summary>
        internal static InstalledMaps<T> None(string kind) => new(kind);

        /// <summary>The map a sheet frame names; the map file is read and checked on first use.</summary>
        internal PictureMap<T> Map(string tag) =>
            maps.Value.TryGetValue(tag, out PictureMap<T>? map)
                ? map
                : throw new InvalidDataException($"The picture store's {kind} maps {path} hold " +
                                                 $"no map {tag}.");

        /// <summary>
        /// Checks in order that every listed tag is present, then that each has its listed size,
        /// then that no tag is unlisted. For example, a listing {a: 16x16} against a file holding
        /// {a: 16x8, b: 8x8} fails on a's size before b is reported.
        /// </summary>
        private Dictionary<string, PictureMap<T>> Checked(Dictionary<string,
                                                                     PictureMap<T>> decoded)
        {
            foreach ((string tag, Extent16<ImagePixels> size) in Listed)
            {
                if (!decoded.TryGetValue(tag, out PictureMap<T>? map))
                {
                    throw new InvalidDataException($"The picture store's {kind} maps {path} hold " +
                                                   $"no map {tag}, which its index lists.");
                }

                if (map.Size != size)
                {
                    throw new InvalidDataException($"The picture store's {kind} map {tag} in " +
                                                   $"{path} is {map.Size.X}x{map.Size.Y}, but its " +
                                                   $"index lists it as {size.X}x{size.Y}.");
                }
            }

            // Sorted ordinally so the message does not depend on dictionary order.
            string[] unlisted = decoded.Keys.Where(tag => !Listed.ContainsKey(tag))
                                        .Order(StringComparer.Ordinal).ToArray();
            return unlisted.Length == 0
                ? decoded
                : throw new InvalidDataException($"The picture store's {kind} maps {path} hold maps " +
                                                 $"its index does not list: " +
                                                 $"{string.Join(", ", unlisted)}.");
        }
    }

    /// <summary>
    /// Requires that every frame of a sheet lies inside the sheet's image and names exactly what
    /// the store holds: the page, place and size it lists for the picture, and maps it lists at
    /// the picture's size.
    /// </summary>
    internal void RequireHolds(string sheet, InstalledSheetDocument document)
    {
        // Checks every frame, including those that name no picture, in the document's frame order
        // and stops at the first failure.
        Ensure.NotNull(document, nameof(document));
        // The picture reference the last frame at each rectangle named, null included. Frames that
        // share a rectangle must therefore name equal references.
        Dictionary<FrameRectangle, InstalledPictureReferenceDocument> forEachRectangle = [];
        foreach ((string name, InstalledSheetFrameDocument frame) in document.Frames)
        {
            // The rectangle is checked against the sheet's size before anything else, even when
            // the frame names no picture.
            FrameRectangle rectangle = new(frame.Corner, frame.Size);
            if (!rectangle.LiesInside(document.Size))
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} at {rectangle} " +
                                               $"leaves its {document.Size.X}x{document.Size.Y} " +
                                               "image.");
            }

            // A frame without a picture and a frame with one also conflict at the same rectangle,
            // because the stored null differs from the reference.
            if (forEachRectangle.TryGetValue(rectangle, out InstalledPictureReferenceDocument? named)
             && named != frame.Picture)
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} shares " +
                                               $"rectangle {rectangle} with a frame naming another " +
                                               "picture, another place or other maps.");
            }

            // Recorded before the null check below, so frames without a picture also claim their
            // rectangle.
            forEachRectangle[rectangle] = frame.Picture;
            if (frame.Picture is not { } reference)
            {
                continue;
            }

            // A zero-area rectangle is allowed without a picture but never with one.
            if (rectangle.IsEmpty)
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} shows nothing " +
                                               "but names a picture.");
            }

            // OnPage gives the picture's source area on its page. An empty area, or a picture that
            // does not fit at its offset inside the frame, is rejected.
            if (reference.OnPage().IsEmpty || !reference.LiesInside(frame.Size))
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} names a " +
                                               $"{reference.Size.X}x{reference.Size.Y} picture at " +
                                               $"({reference.Offset.X}, {reference.Offset.Y}) of " +
                                               $"its rectangle, which does not lie inside the " +
                                               $"frame's {frame.Size.X}x{frame.Size.Y} rectangle.");
            }

            // As the message states, a repeated picture starts at the frame's corner and its size
            // divides the frame's. An 8x8 picture can repeat over a 32x16 frame as 4x2 copies, but
            // not over a 30x16 frame.
            if (reference.Repeats && !reference.TilesExactly(frame.Size))
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} repeats a " +
                                               $"{reference.Size.X}x{reference.Size.Y} picture at " +
                                               $"({reference.Offset.X}, {reference.Offset.Y}) over " +
                                               $"its {frame.Size.X}x{frame.Size.Y} rectangle: a " +
                                               $"repeated picture starts at the rectangle's corner " +
                                               $"and its size divides the rectangle's.");
            }

            // The page number is range-checked before the pages array is indexed below.
            if (reference.Page < 0 || reference.Page >= pages.Length)
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} names " +
                                               $"picture-store page {reference.Page}, which the " +
                                               "store lacks.");
            }

            // The area must lie inside the page's header size. Since Decode rejects any size
            // change, Assemble's copies from the decoded page stay in bounds.
            FrameRectangle area = reference.OnPage();
            if (!area.LiesInside(pages[reference.Page].Size))
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} names " +
                                               $"rectangle {area} of picture-store page " +
                                               $"{PictureStoreFiles.PageFile(reference.Page)}, " +
                                               "which lies off the page.");
            }

            // A null or empty tag is rejected, and any other tag must appear in the index's
            // picture table.
            if (string.IsNullOrEmpty(reference.Tag)
             || !tagged.TryGetValue(reference.Tag, out StoredPictureDocument? stored))
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} names picture " +
                                               $"tag '{reference.Tag}', which the picture store " +
                                               "does not list.");
            }

            // Page, corner and size must all match the listing; the frame's offset and repeat flag
            // are not compared with it.
            if (stored.Page != reference.Page || stored.Corner != reference.Corner
                                              || stored.Size != reference.Size)
            {
                FrameRectangle listed = new(stored.Corner, stored.Size);
                throw new InvalidDataException($"Sprite sheet {sheet} frame {name} names picture " +
                                               $"{reference.Tag} at {area} of page " +
                                               $"{reference.Page}, but the store lists it at " +
                                               $"{listed} of page {stored.Page}.");
            }

            // Checks the map tags only against the index listings. The map files themselves are
            // read and checked when Assemble looks the maps up.
            RequireListed(recolourRegionMaps, reference.RecolourRegionMap, "recolour-region",
                          sheet, name, reference.Size);
            RequireListed(blendMaps, reference.BlendMap, "blend", sheet, name, reference.Size);
        }
    }

    /// <summary>
    /// A frame without a map of this kind passes. A named map must be listed, and at the picture's
    /// own size, which is reference.Size, not the frame's size.
    /// </summary>
    private static void RequireListed<T>(InstalledMaps<T> maps, string? tag, string kind,
                                         string sheet, string frame, Extent16<ImagePixels> size)
        where T : unmanaged, IEquatable<T>
    {
        if (tag is null)
        {
            return;
        }

        if (!maps.Listed.TryGetValue(tag, out Extent16<ImagePixels> listedSize))
        {
            throw new InvalidDataException($"Sprite sheet {sheet} frame {frame} names {kind} map " +
                                           $"'{tag}', which the picture store does not list.");
        }

        if (listedSize != size)
        {
            throw new InvalidDataException($"Sprite sheet {sheet} frame {frame} names {kind} map " +
                                           $"{tag}, which the store lists for a {listedSize.X}x" +
                                           $"{listedSize.Y} picture, not {size.X}x{size.Y}.");
        }
    }

    /// <summary>
    /// A sheet's image, built by laying its pictures, with their recolour regions and blending,
    /// at their rectangles: nothing shows where no picture is.
    /// </summary>
    internal SpriteImagePixels Assemble(string sheet, InstalledSheetDocument document)
    {
        // Uses page numbers and tags directly, so RequireHolds must have passed for this document
        // first; otherwise a bad page number throws from the array index.
        Ensure.NotNull(document, nameof(document));
        // Each distinct rectangle is copied once, even when several frames name it.
        KeyValuePair<FrameRectangle, InstalledPictureReferenceDocument>[] pictures =
            [.. document.Frames.Values
                        .Where(frame => frame.Picture is not null)
                        .Select(frame => KeyValuePair.Create(new FrameRectangle(frame.Corner,
                                                                                frame.Size),
                                                             Ensure.NotNull(frame.Picture,
                                                                            "frame.Picture")))
                        .DistinctBy(frame => frame.Key)];
        // The sheet's pixel count, which every plane uses. A 256x128 sheet gives 32768 entries per
        // plane.
        int area = document.Size.X * document.Size.Y;
        // Allocated only if some picture names a recolour map, so a sheet without one gets a null
        // plane.
        int[]? regions = pictures.Any(frame => frame.Value.RecolourRegionMap is not null)
            ? new int[area]
            : null;
        // Allocated only if some picture names a blend map, on the same rule as the recolour
        // plane.
        bool[]? blending = pictures.Any(frame => frame.Value.BlendMap is not null)
            ? new bool[area]
            : null;
        // All pixels start at their default value, and areas outside every picture keep it.
        InstalledImagePlanes image = new(new SpriteImagePixels(new RgbaPixel[area], regions,
                                                               blending),
                                         document.Size);
        foreach ((FrameRectangle frame, InstalledPictureReferenceDocument reference) in pictures)
        {
            FrameRectangle from = reference.OnPage();
            // The first access decodes the whole page, and later pictures and sheets on the same
            // page reuse it.
            InstalledImagePlanes page = pages[reference.Page].Image;
            // An area with nothing in it is rejected. The message names every frame at this
            // rectangle in ordinal order, since duplicates were merged above.
            if (page.IsClear(from))
            {
                throw new InvalidDataException($"Sprite sheet {sheet} frame " +
                                               $"{string.Join(", ", FramesAt(document, frame))} " +
                                               $"names rectangle {from} of picture-store page " +
                                               $"{PictureStoreFiles.PageFile(reference.Page)}, " +
                                               "which shows nothing: an installed picture shows " +
                                               "something.");
            }

            // The first lookup of a kind reads and checks its whole map file, so a damaged file
            // shows up here.
            PictureMap<int>? recolourMap = reference.RecolourRegionMap is { } recolourTag
                ? MapOf(recolourRegionMaps, recolourTag)
                : null;
            PictureMap<bool>? blendMap = reference.BlendMap is { } blendTag
                ? MapOf(blendMaps, blendTag)
                : null;
            // Every place PlacesIn yields in the frame gets the page pixels and, where named, the
            // map values at the same position.
            foreach (FrameRectangle place in reference.PlacesIn(frame))
            {
                page.CopyPixelsTo(from, image, place.Corner);
                // regions is never null here when recolourMap is set, since it was allocated
                // whenever any picture names such a map; the same holds for blending.
                recolourMap?.CopyTo(Ensure.NotNull(regions, nameof(regions)), document.Size, place);
                blendMap?.CopyTo(Ensure.NotNull(blending, nameof(blending)), document.Size, place);
            }
        }

        // Only the planes are returned; the wrapper holding the size is not.
        return image.Planes;
    }

    /// <summary>
    /// A generic pass-through to the set's Map, so one call form serves both kinds of map.
    /// </summary>
    private static PictureMap<T> MapOf<T>(InstalledMaps<T> maps, string tag)
        where T : unmanaged, IEquatable<T> => maps.Map(tag);

    /// <summary>
    /// Names of all frames whose rectangle equals the given one, sorted ordinally so messages stay
    /// stable.
    /// </summary>
    private static IEnumerable<string> FramesAt(InstalledSheetDocument document,
                                                FrameRectangle rectangle) =>
        document.Frames.Where(frame => new FrameRectangle(frame.Value.Corner, frame.Value.Size)
                                    == rectangle)
                .Select(frame => frame.Key)
                .Order(StringComparer.Ordinal);
}
