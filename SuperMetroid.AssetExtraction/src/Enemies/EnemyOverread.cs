/*
 * Decodes the enemy overread behavior from the cartridge address space and stores it as one
 * compact JSON file. Load reads that file back. Read deserializes it. Build checks it and turns it
 * into EnemyOverreadServices. The serializer options rule out unknown members, so a cache file
 * with extra or misspelled properties fails to load.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Current enemy overread cache document.</summary>
internal static partial class EnemyOverreadFormat
{
    /// <summary>Document version.</summary>
    internal const int Version = 3;
    /// <summary>Document name.</summary>
    internal const string FileName = "enemy-overreads.json";
    /// <summary>JSON representation.</summary>
    internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true,
        WriteIndented = false,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        RespectNullableAnnotations = true,
        TypeInfoResolver = InstalledDocumentElements.Resolver,
        RespectRequiredConstructorParameters = true,
    };
}
/// <summary>Stored enemy overread behavior.</summary>
internal sealed partial record EnemyOverreadDocument(
    int Version,
    IReadOnlyList<bool> MagdolliteApexGrowthByPlace,
    EnemyOverreadDocument.Drift FallingSparkUnauthoredLaunch)
{
    /// <summary>Falling Spark signed pixel drift.</summary>
    internal sealed record Drift(decimal Pixels);
}
/// <summary>Enemy overread commands.</summary>
public static partial class EnemyOverreadFiles
{
    /// <summary>Extract overread cache.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        // Both arguments are checked before anything touches the file system, so a bad call leaves
        // no directory behind.
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // The directory does not need to exist beforehand; creating it is harmless when it already
        // does.
        Directory.CreateDirectory(directory);
        byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(
            EnemyOverreadDecoding.Decode(bus),
            AssetExtractionJson.Info<EnemyOverreadDocument>(EnemyOverreadFormat.JsonOptions));
        // Any earlier cache in the same directory is overwritten.
        File.WriteAllBytes(Path.Combine(directory, EnemyOverreadFormat.FileName), bytes);
    }
    /// <summary>Load overread services.</summary>
    public static EnemyOverreadServices Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // The whole file is read into a read-only in-memory stream, so the file is released before
        // parsing starts. A missing file throws here.
        return Read(new MemoryStream(File.ReadAllBytes(Path.Combine(directory,
            EnemyOverreadFormat.FileName)), writable: false));
    }
    private static EnemyOverreadServices Read(Stream json) =>
        Build(JsonAssetDocument.Read<EnemyOverreadDocument>(json, EnemyOverreadFormat.JsonOptions,
            "Enemy overread"));
    private static EnemyOverreadServices Build(EnemyOverreadDocument document)
    {
        Ensure.NotNull(document);
        // Only an exact version match is accepted, so a cache written in another format must be
        // extracted again.
        if (document.Version != EnemyOverreadFormat.Version)
        {
            throw new InvalidDataException("Enemy overread file has an unsupported version.");
        }
        IReadOnlyList<bool> flags = document.MagdolliteApexGrowthByPlace;
        // Exactly 32 places are required. For example, a file holding 31 flags fails with "for 31
        // places, not 32".
        if (flags.Count != 32)
        {
            throw new InvalidDataException($"Enemy overread file holds Magdollite apex growth for {flags.Count} places, not {32}.");
        }
        EnemyOverreadDocument.Drift drift = document.FallingSparkUnauthoredLaunch;
        // The flags are copied into a new array before being wrapped as read-only, so the services
        // do not share the deserialized list.
        return new EnemyOverreadServices(
            new MagdolliteApexGrowth(Array.AsReadOnly(flags.ToArray())),
            new FallingSparkUnauthoredLaunch(SignedSixteenSixteen.FromPixels(drift.Pixels)));
    }
}
