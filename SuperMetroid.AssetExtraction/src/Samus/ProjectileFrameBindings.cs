/*
 * Builds and reads the JSON file that maps each timed projectile frame to a sprite name. Extract
 * reads sprite layouts through the cartridge bus, walks the fixed frame order and records each
 * frame as bound to a sprite or as unpictured. Load reverses this: it checks the version and
 * counts, then resolves every frame name against the known sprite definitions. Both directions
 * share one set of serializer options, so a written file reads back with Load.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The UTF-8 file consumed by the main game.</summary>
public sealed partial record ProjectileFrameBindingDocument
{
    /// <summary>
    /// Load rejects any value other than ProjectileFrameBindingFormat.Version.
    /// </summary>
    public required int Version { get; init; }
    /// <summary>
    /// Keys are frame names from FrameName and values are sprite names, which Load must find among
    /// ProjectileSpriteDefinitions.All.
    /// </summary>
    public required Dictionary<string, string> Frames { get; init; }
    public required List<string> Unpictured { get; init; }
}

/// <summary>
/// Converts the cartridge sprite layout into stable projectile-frame bindings.
/// </summary>
public static partial class ProjectileFrameBindingExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        var layouts = ProjectileSpriteLocations.RecordSprites(bus);
        var frames = new Dictionary<string, string>();
        var unpictured = new List<string>();
        // Each frame goes either into frames or into unpictured, so the two counts add up to
        // FrameCount, as Load requires.
        foreach (var record in SamusProjectileFrameOrder.Frames)
        {
            if (layouts.TryGetValue(record, out var sprite))
            {
                frames.Add(ProjectileFrameBindingFormat.FrameName(record), sprite.Name);
            }
            else
            {
                unpictured.Add(ProjectileFrameBindingFormat.FrameName(record));
            }
        }
        return ProjectileFrameBindingFile.Write(new ProjectileFrameBindingDocument
        {
            Version = ProjectileFrameBindingFormat.Version,
            Frames = frames,
            Unpictured = unpictured,
        });
    }
}

/// <summary>Reads and writes the installed projectile binding name table.</summary>
public static partial class ProjectileFrameBindingFile
{
    /// <summary>
    /// Disallowing unmapped members makes reading fail on any JSON property the document type does
    /// not declare.
    /// </summary>
    private static readonly System.Text.Json.JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true,
    };

    /// <summary>Reads the game's persisted projectile binding file from an installation root.</summary>
    public static InstalledProjectileFrameBindings LoadInstalled(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        using var stream = File.OpenRead(Path.Combine(directory, "projectile-frame-bindings.json"));
        return Load(stream);
    }

    public static InstalledProjectileFrameBindings Load(Stream json)
    {
        var document = JsonAssetDocument.Read<ProjectileFrameBindingDocument>(json, Options, "projectile frame-binding");
        // The sum check only guards the total, since one missing frame could be offset by one
        // stray name. The loop below catches that case, because it requires every frame in the
        // order to be either unpictured or bound.
        if (document.Version != ProjectileFrameBindingFormat.Version || document.Frames is null || document.Unpictured is null || document.Frames.Count + document.Unpictured.Count != ProjectileFrameBindingFormat.FrameCount)
        {
            throw new InvalidDataException($"Projectile frame bindings require version {ProjectileFrameBindingFormat.Version} and all {ProjectileFrameBindingFormat.FrameCount} timed records.");
        }
        // Lookups are ordinal, so sprite names must match exactly, including case.
        var definitions = ProjectileSpriteDefinitions.All.ToDictionary(sprite => sprite.Name, StringComparer.Ordinal);
        var unpictured = new HashSet<string>(document.Unpictured, StringComparer.Ordinal);
        var frames = new Dictionary<SamusProjectileFrameId, ProjectileSpriteId>();
        var absentFrames = new HashSet<SamusProjectileFrameId>();
        foreach (var record in SamusProjectileFrameOrder.Frames)
        {
            var frameName = ProjectileFrameBindingFormat.FrameName(record);
            if (unpictured.Contains(frameName))
            {
                // If a frame name sits in both lists, the counts can still add up, so the overlap
                // is rejected here.
                if (document.Frames.ContainsKey(frameName)) throw new InvalidDataException("Projectile frame " + frameName + " is both pictured and unpictured.");
                absentFrames.Add(record);
                continue;
            }
            // The frame is rejected if its name is absent from Frames, if its value is null, or if
            // the value names no known sprite definition.
            if (!document.Frames.TryGetValue(frameName, out var spriteName) || spriteName is null || !definitions.TryGetValue(spriteName, out var sprite)) throw new InvalidDataException("Projectile frame " + frameName + " has no legal sprite identity.");
            frames.Add(record, sprite);
        }
        return new InstalledProjectileFrameBindings(frames, absentFrames);
    }

    /// <summary>
    /// Uses the same Options as Load, so the written JSON is indented, uses camelCase names and
    /// reads back without unmapped members.
    /// </summary>
    public static byte[] Write(ProjectileFrameBindingDocument document) => System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<ProjectileFrameBindingDocument>(Options));
}

/// <summary>Frame names and file constants shared by producer and consuming game.</summary>
public static partial class ProjectileFrameBindingFormat
{
    public const string FileName = "projectile-frame-bindings.json";
    public const int Version = 10;
    public static int FrameCount => SamusProjectileFrameOrder.Frames.Count;
    /// <summary>
    /// Producer and reader both take names from the same installed key table, so their keys match.
    /// </summary>
    internal static string FrameName(SamusProjectileFrameId record) => SamusProjectileFrameIdKeys.Installed.Of(record);
}

/// <summary>
/// First character numbers of the projectile object pages.
/// </summary>
internal static partial class ProjectileObjectPageDefinitions
{
    public const int BeamFirstCharacter = 48;
    public const int IceWaveTrailFirstCharacter = 56;
    public const int MissileTrailFirstCharacter = 72;
    public const int IntroCinematicObjectsFirstCharacter = 224;
}
