/*
 * Turns game content into installed room artwork and reads it back. Extract composes every sheet,
 * writes per-tileset block appearance files, writes the floor, written-picture and background JSON
 * manifests, and then installs all named sheets into the directory. Load reads the three
 * manifests, rejects any with the wrong version or a missing array, checks that every retail
 * selection is listed, and only then opens the sheet store and builds each sheet. The writer and
 * reader share the file names, version constants and JsonOptions, and each sheet's name must be
 * built the same way on both sides.
 */
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SpriteSheetStore = SuperMetroid.AssetExtraction.Artwork.SpriteSheetStore;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// Where the block, background, written-picture, HUD, message box and floor artwork is installed.
/// Background cells and written pictures are recorded in JSON manifests beside the sheets, each
/// with the appearance inputs that must hold for it to show.
/// </summary>
public static partial class RoomBlockSheetFiles
{
    /// <summary>The background manifest's file name, in the artwork directory.</summary>
    public const string BackgroundManifestFileName = "room-backgrounds.json";
    /// <summary>
    /// Load rejects a manifest whose Version differs from this constant, so raising it makes
    /// directories installed earlier fail to load until they are extracted again.
    /// </summary>
    private const int BackgroundManifestVersion = 10;

    /// <summary>The written picture manifest's file name, in the artwork directory.</summary>
    public const string WrittenManifestFileName = "written-pictures.json";
    private const int WrittenManifestVersion = 7;

    /// <summary>The floor manifest's file name, in the artwork directory.</summary>
    public const string FloorManifestFileName = "room-floors.json";
    private const int FloorManifestVersion = 4;

    /// <summary>
    /// Used for both writing and reading. Writing emits camelCase names and reading matches them
    /// case-insensitively. The two Respect flags make deserialization fail when a non-nullable
    /// property is null or a required constructor parameter is absent, instead of producing a
    /// half-filled record.
    /// </summary>
    private static readonly System.Text.Json.JsonSerializerOptions JsonOptions = new()
    {
        PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true,
        WriteIndented = false,
        RespectNullableAnnotations = true,
        TypeInfoResolver = InstalledDocumentElements.Resolver,
        RespectRequiredConstructorParameters = true,
        Converters = { new WrittenPictureLayerJsonConverter() },
    };

    /// <summary>
    /// Sizes and Cells are keyed by the same background sheet name. Load walks Sizes and requires a
    /// Cells entry for each of its keys.
    /// </summary>
    internal sealed record BackgroundManifest(
        int Version,
        Dictionary<string, SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.ImagePixels>> Sizes,
        Dictionary<string, CellDocument[]> Cells);

    /// <summary>
    /// Inputs holds AppearanceInput tokens, which Inputs() parses back when loading.
    /// </summary>
    internal sealed record CellDocument(int Cell, string Picture, string[] Inputs);

    /// <summary>
    /// Tilesets holds RoomBlockSheet.NameOf names rather than tileset objects, and Load maps them
    /// back through byName.
    /// </summary>
    internal sealed record FloorManifest(int Version, string[] Tilesets);

    internal sealed record WrittenManifest(int Version, WrittenSheetDocument[] Sheets);

    /// <summary>
    /// Both written-over-room sheets and effect overlay sheets use this record, told apart only by
    /// Layer, and Tileset holds the block sheet name.
    /// </summary>
    internal sealed record WrittenSheetDocument(WrittenPictureLayer Layer, string Tileset, WrittenPictureDocument[] Pictures);

    internal sealed record WrittenPictureDocument(string Picture, string[] Inputs);

    internal static InstalledSheetFamily Extract(string content, string directory)
    {
        // The inputs and the inventory are both loaded from the same content, and nothing is
        // written before composition finishes.
        var composed = RoomBlockSheetComposer.Compose(
            RoomBlockSheetInputs.Load(content),
            RoomBlockInventory.Load(content));
        Directory.CreateDirectory(directory);
        foreach (var (tileset, appearances) in composed.BlockAppearances)
        {
            RoomBlockAppearanceFiles.Write(directory, tileset, appearances);
        }

        // Written pictures and room effects are merged into one array, which feeds both the
        // written manifest and the installed sheet list, so each manifest entry has a sheet under
        // the matching name.
        var written = new List<ComposedWrittenPictureSheet>(composed.Written.Values);
        written.AddRange(composed.RoomEffects.Values);
        var pictures = written.ToArray();

        // The floor names are sorted ordinally, so the file's contents do not depend on dictionary
        // enumeration order.
        File.WriteAllBytes(
            Path.Combine(directory, FloorManifestFileName),
            JsonSerializer.SerializeToUtf8Bytes(
                new FloorManifest(
                    FloorManifestVersion,
                    composed.Floors.Keys
                        .Select(RoomBlockSheet.NameOf)
                        .Order(StringComparer.Ordinal)
                        .ToArray()),
                AssetExtractionJson.Info<FloorManifest>(JsonOptions)));

        // Pictures within a sheet are sorted by name with ordinal comparison, while each picture's
        // input tokens keep the composer's order.
        var writtenManifest = new WrittenManifest(
            WrittenManifestVersion,
            pictures.Select((written) => new WrittenSheetDocument(
                written.Layer,
                RoomBlockSheet.NameOf(written.Tileset),
                written.Inputs
                    .OrderBy((entry) => entry.Key, StringComparer.Ordinal)
                    .Select((entry) => new WrittenPictureDocument(
                        entry.Key,
                        entry.Value.Select((input) => input.Token).ToArray()))
                    .ToArray())).ToArray());
        File.WriteAllBytes(
            Path.Combine(directory, WrittenManifestFileName),
            JsonSerializer.SerializeToUtf8Bytes(
                writtenManifest,
                AssetExtractionJson.Info<WrittenManifest>(JsonOptions)));

        // Both dictionaries are built from the same Backgrounds entries, so Sizes and Cells have
        // the same key set, which Load relies on.
        var background = new BackgroundManifest(
            BackgroundManifestVersion,
            composed.Backgrounds.ToDictionary((entry) => entry.Key, (entry) => entry.Value.Size, StringComparer.Ordinal),
            composed.Backgrounds.ToDictionary(
                entry => entry.Key,
                entry => entry.Value.Cells.Select(cell => new CellDocument(
                    cell.Cell,
                    cell.Picture,
                    cell.Inputs.Select(input => input.Token).ToArray())).ToArray(),
                StringComparer.Ordinal));
        File.WriteAllBytes(
            Path.Combine(directory, BackgroundManifestFileName),
            JsonSerializer.SerializeToUtf8Bytes(
                background,
                AssetExtractionJson.Info<BackgroundManifest>(JsonOptions)));

        // The store is the artwork directory itself, the same directory Load passes to
        // SpriteSheetStore.Open.
        var store = directory;
        var named = new List<NamedComposedSheet>();
        named.AddRange(composed.BlockSheets
            .Select((entry) => new NamedComposedSheet(RoomBlockSheet.NameOf(entry.Key), entry.Value)));
        named.AddRange(composed.Backgrounds
            .Select((entry) => new NamedComposedSheet(entry.Key, entry.Value.Sheet)));
        named.AddRange(pictures
            .Select((written) => new NamedComposedSheet(
                WrittenPictureSheet.NameOf(written.Layer, written.Tileset),
                written.Sheet)));
        named.AddRange(composed.Hud.Select((entry) => new NamedComposedSheet(
            HudPictureSheet.NameOf(entry.Key),
            entry.Value)));
        named.AddRange(composed.MessageBoxes.Select((entry) => new NamedComposedSheet(
            MessageBoxSheet.NameOf(entry.Key),
            entry.Value)));
        named.AddRange(composed.Floors.Select((entry) => new NamedComposedSheet(
            RoomFloorSheet.NameOf(entry.Key),
            entry.Value)));
        // Each sheet is installed under the name given here. Load reads it back through the same
        // NameOf functions, or through the background key for backgrounds.
        return InstalledSheetFamily.Install(store, named);
    }

    /// <summary>
    /// Opens the installed room artwork: block, background, written-picture, HUD, message box and
    /// floor sheets. The manifests are loaded, and the retail selections they describe are required,
    /// before any sheet is read.
    /// </summary>
    public static InstalledRoomArtwork Load(string directory)
    {
        // Fails on a null, empty or whitespace-only directory before any file is touched.
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var manifestPath = Path.Combine(directory, BackgroundManifestFileName);
        // Deserialize returns null when the file holds the JSON literal null, and that case is
        // reported as an empty manifest.
        var manifest = JsonSerializer.Deserialize<BackgroundManifest>(
                File.ReadAllBytes(manifestPath),
                AssetExtractionJson.Info<BackgroundManifest>(JsonOptions))
            ?? throw new InvalidDataException($"Room background manifest {manifestPath} is empty.");
        // A version mismatch and a missing dictionary are reported as the same revision error.
        if (manifest.Version != BackgroundManifestVersion || manifest.Sizes is null || manifest.Cells is null)
        {
            throw new InvalidDataException(
                $"Room background manifest {manifestPath} is not revision {BackgroundManifestVersion}.");
        }

        var writtenPath = Path.Combine(directory, WrittenManifestFileName);
        var written = JsonSerializer.Deserialize<WrittenManifest>(
                File.ReadAllBytes(writtenPath),
                AssetExtractionJson.Info<WrittenManifest>(JsonOptions))
            ?? throw new InvalidDataException($"Written picture manifest {writtenPath} is empty.");
        if (written.Version != WrittenManifestVersion || written.Sheets is null)
        {
            throw new InvalidDataException(
                $"Written picture manifest {writtenPath} is not revision {WrittenManifestVersion}.");
        }

        var floorPath = Path.Combine(directory, FloorManifestFileName);
        var floors = JsonSerializer.Deserialize<FloorManifest>(
                File.ReadAllBytes(floorPath),
                AssetExtractionJson.Info<FloorManifest>(JsonOptions))
            ?? throw new InvalidDataException($"Floor manifest {floorPath} is empty.");
        if (floors.Version != FloorManifestVersion || floors.Tilesets is null)
        {
            throw new InvalidDataException($"Floor manifest {floorPath} is not revision {FloorManifestVersion}.");
        }

        // Block, HUD and message box sheets are built for each of these tilesets. byName inverts
        // NameOf so that names in the manifests resolve to tilesets, and it would throw if two
        // tilesets shared a name.
        var tilesets = RoomBlockUploads.Tilesets();
        var byName = tilesets.ToDictionary(RoomBlockSheet.NameOf, StringComparer.Ordinal);
        // Runs before the store is opened, so a manifest that lacks a retail selection fails with
        // a message naming that selection, not with a missing-sheet error.
        RequireRetailSelections(directory, tilesets, manifest, written, floors);
        var store = SpriteSheetStore.Open(directory);
        // These local functions capture store, directory and the manifests. The ToDictionary calls
        // at the end invoke them at once, so every sheet is read during Load, and any missing
        // sheet throws there.
        RoomBlockSheet blocks(TilesetDefinition tileset)
        {
            var sheet = store.Read(RoomBlockSheet.NameOf(tileset));
            return new RoomBlockSheet(
                tileset,
                sheet,
                RoomBlockAppearanceFiles.Read(directory, tileset));
        }
        RoomBackgroundImage background(KeyValuePair<string, Core.Spatial.Extent16<Core.Spatial.ImagePixels>> entry)
        {
            var name = entry.Key;
            var sheet = store.Read(entry.Key);
            var size = entry.Value;
            // A background that has a size but no cell list, or a null one, is invalid even though
            // RequireRetailSelections only checked Sizes.
            if (!manifest.Cells.TryGetValue(entry.Key, out var cells) || cells is null)
            {
                throw new InvalidDataException(
                    $"Room background manifest {manifestPath} records no cells of {entry.Key}.");
            }
            return new RoomBackgroundImage(
                name,
                sheet,
                size,
                cells.Select(cell => new RoomBackgroundCell(
                    cell.Cell,
                    cell.Picture,
                    Inputs(cell.Inputs))));
        }
        HudPictureSheet hud(TilesetDefinition tileset)
        {
            var sheet = store.Read(HudPictureSheet.NameOf(tileset));
            return new HudPictureSheet(tileset, sheet);
        }
        MessageBoxSheet messageBox(TilesetDefinition tileset)
        {
            var sheet = store.Read(MessageBoxSheet.NameOf(tileset));
            return new MessageBoxSheet(tileset, sheet, AssetExtraction.Hud.GameplayMessageArtwork.Forms());
        }
        RoomFloorSheet floor(string name)
        {
            // A floor name that matches no known tileset stops the load instead of being skipped.
            if (!byName.TryGetValue(name, out var tileset))
            {
                throw new InvalidDataException($"Floor manifest {floorPath} names unknown tileset {name}.");
            }

            return new RoomFloorSheet(tileset, store.Read(RoomFloorSheet.NameOf(tileset)));
        }
        // Keeps only the manifest sheets of one layer and keys them by resolved tileset. A
        // manifest that lists the same tileset twice for one layer makes ToDictionary throw.
        Dictionary<TilesetDefinition, WrittenPictureSheet> writtenSheets(WrittenPictureLayer layer) =>
            written.Sheets.Where((sheet) => sheet.Layer == layer).Select(sheet =>
            {
                if (!byName.TryGetValue(sheet.Tileset, out var tileset))
                {
                    throw new InvalidDataException(
                        $"Written picture manifest {writtenPath} names unknown tileset {sheet.Tileset}.");
                }
                return Written(sheet, tileset, store);
            }).ToDictionary((sheet) => sheet.Tileset);

        // The written dictionaries are passed in this order: written-over-room first, then effect
        // overlay.
        return new InstalledRoomArtwork(
            tilesets.ToDictionary(tileset => tileset, blocks),
            manifest.Sizes.ToDictionary(entry => entry.Key, background, StringComparer.Ordinal),
            writtenSheets(WrittenPictureLayer.WrittenOverRoom),
            writtenSheets(WrittenPictureLayer.FxOverlay),
            tilesets.ToDictionary(tileset => tileset, hud),
            tilesets.ToDictionary(tileset => tileset, messageBox),
            floors.Tilesets.Select(floor).ToDictionary(floor => floor.Tileset));
    }

    /// <summary>
    /// Throws if the background, written-picture or floor manifest lacks an image, an effect overlay
    /// picture or a floor that a retail room shows. The check runs before the installed images are
    /// opened.
    /// </summary>
    private static void RequireRetailSelections(
        string directory,
        IReadOnlyList<TilesetDefinition> tilesets,
        BackgroundManifest backgrounds,
        WrittenManifest written,
        FloorManifest floors)
    {
        var backgroundPath = Path.Combine(directory, BackgroundManifestFileName);
        var writtenPath = Path.Combine(directory, WrittenManifestFileName);
        var floorPath = Path.Combine(directory, FloorManifestFileName);
        // Only the presence of each retail background in Sizes is checked here. Its cell list is
        // checked later, when the background is built.
        foreach (var name in RoomBlockUploads.BackgroundNames())
        {
            if (!backgrounds.Sizes.ContainsKey(name))
            {
                throw new InvalidDataException(
                    $"Room background manifest {backgroundPath} names no image {name}, which a retail room state shows.");
            }
        }
        // Every tileset must have an effect overlay sheet, even one for which OverlayEffectsOf
        // yields no effect kinds.
        foreach (var tileset in tilesets)
        {
            var name = RoomBlockSheet.NameOf(tileset);
            var sheet = written.Sheets.FirstOrDefault(
                sheet => sheet.Layer == WrittenPictureLayer.FxOverlay && sheet.Tileset == name)
                ?? throw new InvalidDataException(
                    $"Written picture manifest {writtenPath} names no effect overlay picture sheet of {name}, whose rooms show one.");
            var pictures = sheet.Pictures;
            foreach (var kind in RoomBlockUploads.OverlayEffectsOf(tileset))
            {
                foreach (var picture in RoomEffectPictures.NamesOf(kind))
                {
                    // Picture names are compared with ordinal string equality, matching the
                    // ordinal keys used when the sheet dictionary is built.
                    if (!pictures.Any((entry) => entry.Picture == picture))
                    {
                        throw new InvalidDataException(
                            $"Written picture sheet {WrittenPictureSheet.NameOf(sheet.Layer, tileset)} pictures no {picture}, which a room of {name} shows.");
                    }
                }
            }
        }
        // Floor names are stored as block sheet names, so each required tileset is converted
        // through RoomBlockSheet.NameOf before the ordinal lookup.
        var installed = floors.Tilesets;
        foreach (var tileset in RoomBlockUploads.FloorTilesets())
        {
            if (!installed.Contains(RoomBlockSheet.NameOf(tileset), StringComparer.Ordinal))
            {
                throw new InvalidDataException(
                    $"Floor manifest {floorPath} names no floor of tileset {RoomBlockSheet.NameOf(tileset)}, whose rooms show one.");
            }
        }
    }

    /// <summary>
    /// Reads the sheet under the same layer-and-tileset name that Extract installs it under.
    /// Duplicate picture names in the document make ToDictionary throw.
    /// </summary>
    private static WrittenPictureSheet Written(
        WrittenSheetDocument document,
        TilesetDefinition tileset,
        SpriteSheetStore store) =>
        new(document.Layer,
            tileset,
            store.Read(WrittenPictureSheet.NameOf(document.Layer, tileset)),
            document.Pictures.ToDictionary(
                picture => picture.Picture,
                picture => Inputs(picture.Inputs),
                StringComparer.Ordinal));

    /// <summary>
    /// Each token is parsed into an AppearanceInput, and the resulting array is wrapped as an
    /// ImmutableArray without copying. The array stays unshared because it is created here.
    /// </summary>
    private static System.Collections.Immutable.ImmutableArray<AppearanceInput> Inputs(string[] tokens) =>
        System.Runtime.InteropServices.ImmutableCollectionsMarshal.AsImmutableArray(
            tokens.Select(AssetExtraction.Rooms.Artwork.AppearanceInputSpellings.Parse).ToArray());
}
