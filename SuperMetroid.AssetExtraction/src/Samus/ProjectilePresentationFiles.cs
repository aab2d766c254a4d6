using System.Security.Cryptography;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Writes the projectile presentation out of the cartridge and loads it back: the flare placements,
/// the grapple presentation and the frame bindings the game reads, and, in the import-data directory,
/// the tiles, palettes and compositions the projectile sheets are composed from.
/// </summary>
public static partial class ProjectilePresentationFiles
{
    private const string GrappleFlarePlacementFileName = "grapple-flare-placement.json";
    private const string HyperBeamFxColorFileName = "hyper-beam-fx-colors.json";
    private const string TrailTileFileName = "projectile-trail-tiles.png";

    /// <summary>The files the game reads, in the order their bytes are hashed.</summary>
    private static readonly string[] GameFiles =
    [
        ChargeFlarePlacementExtractor.FileName,
        GrappleFlarePlacementFileName,
        GrappleSwingFrameExtractor.FileName,
        ProjectileFrameBindingFormat.FileName,
    ];

    /// <summary>
    /// Extracts every projectile file; every file is built before any is written, so a cartridge a
    /// reader refuses leaves the directories as they were.
    /// </summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var game = new Dictionary<string, byte[]>
        {
            [ChargeFlarePlacementExtractor.FileName] = ChargeFlarePlacementExtractor.Extract(bus),
            [GrappleFlarePlacementFileName] = GrappleFlarePlacementExtractor.Extract(bus),
            [GrappleSwingFrameExtractor.FileName] = GrappleSwingFrameExtractor.Extract(bus),
            [ProjectileFrameBindingFormat.FileName] = ProjectileFrameBindingExtractor.Extract(bus),
        };
        var import = new Dictionary<string, byte[]>(BeamTileExtractor.Extract(bus))
        {
            [BeamPaletteFile.FileName] = BeamPaletteExtractor.Extract(bus),
            [HyperBeamFxColorFileName] = HyperBeamFxColorExtractor.Extract(bus),
            [TrailTileFileName] = ProjectileTrailAtlasExtractor.Extract(bus),
            [GrappleTileDefinitions.FileName] = GrappleTileExtractor.Extract(bus),
            [ProjectileSpriteDefinitions.FileName] = ProjectileSpriteExtractor.ExtractFrames(
                bus, ProjectileSpriteDefinitions.All, ProjectileSpriteLocations.Projectiles()),
            [ChargeFlareSpriteExtractor.FileName] = ChargeFlareSpriteExtractor.Extract(bus),
            [ProjectileTrailVisualDefinitions.FileName] = ProjectileTrailExtractor.Extract(bus),
            [GrappleSpriteDefinitions.FileName] = GrappleSpriteExtractor.Extract(bus),
            [HitBurstSpriteExtractor.FileName] = HitBurstSpriteExtractor.Extract(bus),
        };

        Write(directory, game);
        Write(ImportDataDirectory.Of(directory), import);
    }

    /// <summary>Loads what the game draws projectiles with from <paramref name="directory"/>.</summary>
    public static InstalledProjectilePresentation Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // The identity covers every game file's bytes, each behind its name and length.
        using var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        foreach (var name in GameFiles)
        {
            var bytes = File.ReadAllBytes(Path.Combine(directory, name));
            hash.AppendData(System.Text.Encoding.UTF8.GetBytes($"{name}:{bytes.Length}:"));
            hash.AppendData(bytes);
        }

        return new InstalledProjectilePresentation(
            Convert.ToHexString(hash.GetHashAndReset()),
            Read(directory, ChargeFlarePlacementExtractor.FileName, ChargeFlarePlacementFile.Load),
            new InstalledGrapplePresentation(
                Read(directory, GrappleFlarePlacementFileName, ChargeFlarePlacementFile.LoadGrapple),
                Read(directory, GrappleSwingFrameExtractor.FileName, GrappleSwingFrameFile.Load)),
            Read(directory, ProjectileFrameBindingFormat.FileName, ProjectileFrameBindingFile.Load));
    }

    /// <summary>
    /// Loads the game's presentation from <paramref name="directory"/> with the tiles, palettes and
    /// compositions the projectile sheets are composed from, out of <paramref name="importData"/>.
    /// </summary>
    public static ImportProjectileArtwork LoadForImport(string directory, string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var presentation = Load(directory);
        var palettes = Read(importData, BeamPaletteFile.FileName, BeamPaletteFile.Read);
        var hyperBeamFxColors = Read(importData, HyperBeamFxColorFileName, HyperBeamFxColorFile.Read).ToColours();
        var beamTiles = BeamTileCatalog.FromAtlases(
            BeamTileAtlasDefinitions.Pictured.ToDictionary(
                selection => selection,
                selection => Read(importData, BeamTileAtlasDefinitions.FileName(selection),
                    png => BeamTileAtlas.Load(png, selection))),
            palettes,
            hyperBeamFxColors);
        return new ImportProjectileArtwork(
            presentation,
            beamTiles,
            palettes,
            hyperBeamFxColors,
            Read(importData, TrailTileFileName, ProjectileTrailAtlas.Load),
            Read(importData, GrappleTileDefinitions.FileName, GrappleTileAtlas.Load),
            new ProjectileCompositions(
                Read(importData, ProjectileSpriteDefinitions.FileName,
                    json => InstalledProjectileSprites.LoadFrames(json, ProjectileSpriteDefinitions.All)),
                Read(importData, ChargeFlareSpriteExtractor.FileName, ChargeFlareSprites.Load),
                Read(importData, ProjectileTrailVisualDefinitions.FileName, InstalledProjectileTrails.Load),
                Read(importData, GrappleSpriteDefinitions.FileName, InstalledGrappleSprites.Load),
                Read(importData, HitBurstSpriteExtractor.FileName,
                    json => InstalledProjectileSprites.LoadFrames(json, HitBurstSpriteDefinitions.All))));
    }

    private static T Read<T>(string directory, string name, Func<Stream, T> read) =>
        SamusArtworkFile.Read(Path.Combine(directory, name)).Compile(read);

    private static void Write(string directory, IReadOnlyDictionary<string, byte[]> files)
    {
        Directory.CreateDirectory(directory);
        foreach (var (name, bytes) in files)
            File.WriteAllBytes(Path.Combine(directory, name), bytes);
    }
}
