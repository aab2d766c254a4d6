/*
 * Writes the composed enemy sheets' manifest into the install directory and reads that manifest
 * back into the variant and population tables. Extract composes from the extracted content, writes
 * only the manifest and returns the composed sheets as a family for the picture store. Load checks
 * the manifest revision, opens the sheet store and builds every enemy and spawned-object variant.
 * It then resolves the standard population and each named one against those variants, failing with
 * InvalidDataException on any name it cannot resolve.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// The enemy sheets on disk: the composed sheets of every room graphics set, beside the manifest
/// (<see cref="EnemySheetManifestDocument"/>) naming each enemy's and each spawned object's
/// variants and the variants each population draws.
/// </summary>
public static partial class EnemySheetFiles
{
    /// <summary>The manifest's file name.</summary>
    internal const string ManifestFileName = "enemy-sheets.json";

    /// <summary>The manifest revision <see cref="EnemySheetComposer.Compose"/> writes; any other doesn't load.</summary>
    private const int ManifestVersion = 41;

    /// <summary>Composes the enemy sheets from the content and writes their manifest to the directory.</summary>
    internal static InstalledSheetFamily Extract(string content, string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // Composition yields both the manifest and the sheets; here the sheets go back to the
        // caller rather than to disk.
        EnemySheetComposition composition = EnemySheetComposer.Compose(EnemySheetInputs.Load(content));
        // Created before writing, so a directory that does not exist yet still works.
        Directory.CreateDirectory(directory);
        File.WriteAllBytes(Path.Combine(directory, ManifestFileName),
            JsonSerializer.SerializeToUtf8Bytes(composition.Manifest, AssetExtractionJson.Info<EnemySheetManifestDocument>(ArtworkJson.Options)));
        return new InstalledSheetFamily(directory,
            [.. composition.Sheets.Select(sheet => new NamedInstalledSheet(sheet.Key, sheet.Value))]);
    }

    /// <summary>Reads the installed enemy sheets back: every variant, and the artwork each population draws.</summary>
    public static InstalledEnemySheets Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string manifestPath = Path.Combine(directory, ManifestFileName);
        EnemySheetManifestDocument manifest = JsonAssetDocument.Read<EnemySheetManifestDocument>(
            File.ReadAllBytes(manifestPath), ArtworkJson.Options, "enemy sheet manifest " + manifestPath);
        // Any other revision is rejected before a sheet is opened.
        if (manifest.Version != ManifestVersion)
            throw new InvalidDataException($"Enemy sheet manifest {manifestPath} is not revision {ManifestVersion}.");

        // A sheet several variants name is read once.
        SpriteSheetStore store = SpriteSheetStore.Open(directory);
        // Sheet names compare ordinally, so names that differ only in case are read as separate
        // sheets.
        Dictionary<string, SpriteSheet> sheets = new(StringComparer.Ordinal);
        SpriteSheet Sheet(string name)
        {
            if (!sheets.TryGetValue(name, out SpriteSheet? sheet))
                sheets.Add(name, sheet = store.Read(name));
            return sheet;
        }

        // Each variant gets its sheet, its look changes and its corpse placements. For the look
        // changes, only the encounter keys under each frame are read, and a missing table becomes
        // empty.
        Dictionary<string, EnemyArtworkVariant<SpriteSheet>> variants = manifest.Variants.ToDictionary(
            entry => entry.Key,
            entry => new EnemyArtworkVariant<SpriteSheet>(entry.Key, Sheet(entry.Value.Sheet),
                Changes(entry.Value.LookChanges, manifestPath), Corpses(entry.Value.CorpsePictures)),
            StringComparer.Ordinal);
        // A spawned-object variant may lack a sheet of its own. Its common pictures arrive grouped
        // by sheet name and are flattened into picture-to-sheet pairs, so sheet a listing pictures
        // p and q gives p to a and q to a. A picture listed under two sheets makes ToDictionary
        // throw.
        Dictionary<string, EnemyArtworkVariant<SpawnedObjectSheet>> spawned = manifest.SpawnedVariants.ToDictionary(
            entry => entry.Key,
            entry => new EnemyArtworkVariant<SpawnedObjectSheet>(entry.Key,
                new SpawnedObjectSheet(
                    entry.Value.Sheet is { } own ? Sheet(own) : null,
                    entry.Value.CommonPictures
                        .SelectMany(common => common.Value.Select(picture => KeyValuePair.Create(picture, Sheet(common.Key))))
                        .ToDictionary(StringComparer.Ordinal),
                    entry.Value.Empty.ToHashSet(StringComparer.Ordinal)),
                Changes(entry.Value.LookChanges, manifestPath), Corpses(entry.Value.CorpsePictures)),
            StringComparer.Ordinal);

        // Enemy keys must parse as installed enemy ids, and each entry must name a variant from
        // the tables above. The same variant objects are shared between populations.
        PopulationArtwork Population(PopulationArtworkDocument document) => new(
            document.Enemies.ToDictionary(
                entry => EnemyDefinitionIdKeys.Installed.TryParse(entry.Key, out EnemyDefinitionId enemy) ? enemy
                    : throw new InvalidDataException($"Enemy sheet manifest {manifestPath} names unknown enemy {entry.Key}."),
                entry => Named(variants, entry.Value, manifestPath)),
            document.Spawned.ToDictionary(
                entry => SpawnedObjectOwnerNames.Parse(entry.Key),
                entry => Named(spawned, entry.Value, manifestPath)));

        // The standard population and every named one are resolved the same way; the named ones
        // keep ordinal keys.
        return new InstalledEnemySheets(variants, spawned, Population(manifest.Standard),
            manifest.Populations.ToDictionary(entry => entry.Key, entry => Population(entry.Value), StringComparer.Ordinal));
    }

    /// <summary>The variant a population names; one the manifest doesn't hold fails the load.</summary>
    private static EnemyArtworkVariant<TSheet> Named<TSheet>(
        Dictionary<string, EnemyArtworkVariant<TSheet>> variants, string name, string manifestPath)
        where TSheet : class =>
        variants.TryGetValue(name, out EnemyArtworkVariant<TSheet>? variant) ? variant
            : throw new InvalidDataException($"Enemy sheet manifest {manifestPath} names no variant {name}.");

    /// <summary>Each frame's changing encounters, from the installed encounter keys of its look changes.</summary>
    private static Dictionary<string, EncounterArtwork[]> Changes(
        Dictionary<string, Dictionary<string, string[]>>? lookChanges, string manifestPath) =>
        (lookChanges ?? []).ToDictionary(
            frame => frame.Key,
            frame => frame.Value.Keys.Select(key => EncounterArtworkKeys.Installed.TryParse(key, out EncounterArtwork encounter) ? encounter
                : throw new InvalidDataException($"Enemy sheet manifest {manifestPath} names unknown encounter {key}.")).ToArray(),
            StringComparer.Ordinal);

    /// <summary>
    /// A missing corpse table becomes empty; each entry's placement is taken from its document.
    /// </summary>
    private static Dictionary<string, CorpsePicturePlacement> Corpses(Dictionary<string, CorpsePictureDocument>? corpses) =>
        (corpses ?? []).ToDictionary(picture => picture.Key, picture => picture.Value.Placement(), StringComparer.Ordinal);
}
