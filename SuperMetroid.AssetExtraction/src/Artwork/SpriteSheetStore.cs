/*
 * Writes sheet manifests as "<name>.json" files into a directory and reads them back by name. Open
 * finds the picture store in a "pictures" directory that shares the sheet directory's parent. Read
 * parses a manifest, checks the picture store against it, then hands it to SpriteSheetFile.Load
 * with a callback that assembles the sheet's pictures.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Assets;
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>The installation's sprite-sheet assets: each sheet's manifest and its pictures.</summary>
internal sealed partial class SpriteSheetStore
{
    readonly string directory;

    readonly InstalledPictureStore pictures;

    SpriteSheetStore(string directory, InstalledPictureStore pictures)
    {
        this.directory = directory;
        this.pictures  = pictures;
    }

    internal static void Write(
        string directory, IReadOnlyList<KeyValuePair<string, byte[]>> manifests)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        NotNull(manifests);

        Directory.CreateDirectory(directory);

        foreach (var (name, json) in manifests)
        {
            // FileMode.CreateNew throws if the manifest already exists, so writing the same name
            // twice fails instead of overwriting.
            using var stream = new FileStream(
                Path.Combine(directory, FrameFile(name)), FileMode.CreateNew, FileAccess.Write);
            stream.Write(json);
        }
    }

    internal static SpriteSheetStore Open(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);

        // Trimming the trailing separator first makes "install/sheets/" give "install" rather than
        // "install/sheets"; a filesystem root has no parent and is rejected.
        var root = Path.GetDirectoryName(
                 Path.TrimEndingDirectorySeparator(Path.GetFullPath(directory))) ??
                   throw new ArgumentException($"Sheet directory {directory} has no installation above it.",
                                               nameof(directory));

        var pictures = InstalledPictureStore.Open(Path.Combine(root, "pictures"));

        return new SpriteSheetStore(directory, pictures);
    }

    /// <summary>Reads a sheet by name, the picture parts from the picture store and the palette from the manifest,
    /// validated as in <see cref="SpriteSheetFile.Read"/>.</summary>
    internal SpriteSheet Read(string name)
    {
        var path = Path.Combine(directory, FrameFile(name));

        if (!File.Exists(path))
            throw new InvalidDataException(
                $"Sprite sheet {name} has no installed manifest {path}.");

        // The whole file is read into memory first, so no file handle stays open while the
        // document is parsed.
        InstalledSheetDocument document = SpriteSheetFile.ReadDocument(
            new MemoryStream(File.ReadAllBytes(path), writable: false), name);

        // This check runs before Load, so the picture store is checked against the document before
        // the assembly callback can use it.
        pictures.RequireHolds(name, document);

        return SpriteSheetFile.Load(
            document, name, () => pictures.Assemble(name, document));
    }

    internal static string FrameFile(string name) => name + ".json";
}
