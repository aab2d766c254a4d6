using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// Fills an installation's content directory from the user's own cartridge image: every component
/// extracts into the directory its loader reads, the sheet families compose from what was extracted,
/// and the picture store is written last. The content counts as current only once the stamp written
/// after the last component names this installer's format and components.
/// </summary>
public static partial class GameAssetInstaller
{
    /// <summary>The stamp's file name in the content directory.</summary>
    internal const string StampFileName = "installation.json";

    /// <summary>The content format this installer writes; content of another format is not current.</summary>
    internal const int ContentFormat = 1;

    /// <summary>The stamp: the format, the image's SHA-256 (copier header left out) and the component directories written.</summary>
    internal sealed record Stamp(int Format, string CartridgeSha256, string[] Components);

    /// <summary>What every component runs against: the image on its bus, its digest and the content
    /// directory.</summary>
    internal sealed record Extraction(ISnesAddressSpace Bus, string CartridgeSha256, string Content);

    /// <summary>One content directory and how it is filled.</summary>
    internal sealed record Component(string Directory, InstallerComponentKind Kind, Action<Extraction, string> Install);

    /// <summary>
    /// Reads the cartridge image at <see cref="GameInstallation.RomPath"/> and writes the whole content
    /// directory afresh. Any content already there is removed first, so a failure leaves no stamp and
    /// the installation is refused until an install runs through.
    /// </summary>
    /// <exception cref="FileNotFoundException">No cartridge image is at the installation's import path.</exception>
    public static void Install(GameInstallation installation)
    {
        Ensure.NotNull(installation);
        string rom = installation.RomPath;
        if (!File.Exists(rom))
            throw new FileNotFoundException($"No cartridge image at {rom}: copy your own Super Metroid cartridge image there first.", rom);
        byte[] image = File.ReadAllBytes(rom);
        var bus = new CartridgeImportAddressSpace(image);
        string content = Path.GetFullPath(installation.ContentDirectory);
        if (Directory.Exists(content))
            Directory.Delete(content, recursive: true);
        Directory.CreateDirectory(content);

        var extraction = new Extraction(bus, bus.Sha256, content);
        // Extractions read only the bus; compositions read what the extractions wrote; the picture
        // store needs every composed family. OrderBy is stable, so a kind keeps its listed order.
        IReadOnlyList<Component> components = Components();
        foreach (Component component in components.OrderBy(component => component.Kind))
        {
            // Some components write only into their import data, so each directory is made here.
            string directory = Directory.CreateDirectory(Path.Combine(content, component.Directory)).FullName;
            component.Install(extraction, directory);
        }

        // The game reads its pictures from the picture store alone, and a picture left outside the
        // store is refused when it opens; the rest of the import data stays, as the enemy artwork's
        // loader reads its manifest and colours from there.
        string store = Path.Combine(content, PictureStoreFiles.DirectoryName);
        foreach (string picture in Directory.EnumerateFiles(content, "*.png", SearchOption.AllDirectories).ToArray())
        {
            if (!string.Equals(Path.GetDirectoryName(picture), store, StringComparison.OrdinalIgnoreCase))
                File.Delete(picture);
        }

        File.WriteAllBytes(Path.Combine(content, StampFileName), JsonSerializer.SerializeToUtf8Bytes(
            new Stamp(ContentFormat, extraction.CartridgeSha256, [.. components.Select(component => component.Directory)]),
            AssetExtractionJson.Info<Stamp>(ArtworkJson.Options)));
    }

    /// <summary>
    /// Whether the installation at <paramref name="root"/> holds content this installer wrote whole:
    /// its stamp names this format and exactly these components, and each component's directory is
    /// there.
    /// </summary>
    public static bool HoldsCurrentExtractedContent(string root)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(root);
        string content = new GameInstallation(root).ContentDirectory;
        string path = Path.Combine(content, StampFileName);
        if (!File.Exists(path))
            return false;
        Stamp stamp;
        try
        {
            stamp = JsonAssetDocument.Read<Stamp>(File.ReadAllBytes(path), ArtworkJson.Options, "installation stamp " + path);
        }
        catch (InvalidDataException)
        {
            return false;
        }
        string[] expected = [.. Components().Select(component => component.Directory)];
        return stamp.Format == ContentFormat
            && stamp.Components is not null
            && stamp.Components.Order(StringComparer.Ordinal).SequenceEqual(expected.Order(StringComparer.Ordinal), StringComparer.Ordinal)
            && expected.All(directory => Directory.Exists(Path.Combine(content, directory)));
    }

    /// <summary>Every component of one installation, each group listed in its own file.</summary>
    internal static IReadOnlyList<Component> Components()
    {
        var components = new List<Component>();
        AddFrontendComponents(components);
        AddSamusComponents(components);
        AddRoomComponents(components);
        AddEnemyComponents(components);
        AddAudioComponents(components);
        AddSheetComponents(components);
        return components;
    }

    // Each group lives in its own file and comes into the build as soon as its extractors compile.
    static partial void AddFrontendComponents(List<Component> components);
    static partial void AddSamusComponents(List<Component> components);
    static partial void AddRoomComponents(List<Component> components);
    static partial void AddEnemyComponents(List<Component> components);
    static partial void AddAudioComponents(List<Component> components);
    static partial void AddSheetComponents(List<Component> components);

    /// <summary>A component that reads the cartridge into its directory.</summary>
    private static Component Extracted(string directory, Action<ISnesAddressSpace, string> extract) =>
        new(directory, InstallerComponentKind.Extraction, (extraction, target) => extract(extraction.Bus, target));
}
