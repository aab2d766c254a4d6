using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Writes Samus's decoded body into its import data (the pose and spritemap tables as JSON, the body tile
/// transfers as an indexed PNG, one 16-character row a picture) and the installed body's pose tables into its
/// directory, and reads both back: the body's characters for import, the installed body for the game.
/// </summary>
public static partial class SamusBodyArtworkFiles
{
    /// <summary>The supported document version.</summary>
    public const int Version = 1;

    /// <summary>The decoded tables' file name in the import data.</summary>
    public const string TablesFileName = "samus-body-tables.json";

    /// <summary>The body tile transfers' file name in the import data.</summary>
    public const string TilesFileName = "samus-body-tiles.png";

    /// <summary>The installed body's file name in its directory.</summary>
    public const string FileName = "samus-body.json";

    private const int RowTiles = SamusBodyCharacterArtwork.TilesPerDefinition;

    /// <summary>One frame's half pictures, origin rise and half spritemaps, each named.</summary>
    public sealed record FrameDocument(string Top, string? Bottom, int OriginRise, string? TopComposition,
        string? BottomComposition);

    /// <summary>One body tile transfer: its name and its two parts' sizes; its bytes are its row of the tiles.</summary>
    public sealed record PictureDocument(string Name, int FirstSize, int SecondSize);

    /// <summary>The decoded tables, poses by number and frames by their offset in the pose's animation.</summary>
    public sealed record TablesDocument(int Version, Dictionary<int, int> ArtOrigins,
        Dictionary<int, Dictionary<int, FrameDocument>> Frames, Dictionary<string, SpriteVisualPiece[]> Compositions,
        Dictionary<string, string?> Explosion, Dictionary<string, string?> Atmosphere, PictureDocument[] Pictures);

    /// <summary>The installed body's pose tables: origins, each frame's origin rise and each shown frame's
    /// picture frame, poses by number and frames by offset.</summary>
    public sealed record Document(int Version, Dictionary<int, int> ArtOrigins,
        Dictionary<int, Dictionary<int, int>> Frames, Dictionary<int, Dictionary<int, int>> ShownFrames);

    /// <summary>
    /// Decodes the body from the cartridge. The death palettes and the arm cannon are read back from the import
    /// data, so their extractors run first.
    /// </summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string importData = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(directory);
        Directory.CreateDirectory(importData);

        var decoded = SamusBodyTableDecoding.Decode(bus, out var pictures);
        SamusAtmosphericArtworkFiles.Extract(bus, importData);
        PictureDocument[] listed = [.. pictures.OrderBy(pair => pair.Key.Name, StringComparer.Ordinal)
            .Select(pair => new PictureDocument(pair.Key.Name, pair.Value.FirstSize, pair.Value.SecondSize))];
        var tables = new TablesDocument(Version,
            decoded.ArtOrigins.ToDictionary(pose => (int)SamusPoseNumbers.Number(pose.Key), pose => pose.Value),
            decoded.Frames.ToDictionary(pose => (int)SamusPoseNumbers.Number(pose.Key), pose => pose.Value.ToDictionary(
                frame => frame.Key, frame => new FrameDocument(frame.Value.Pictures.Top.Name,
                    frame.Value.Pictures.Bottom?.Name, frame.Value.OriginRise, frame.Value.TopComposition?.Name,
                    frame.Value.BottomComposition?.Name))),
            decoded.Compositions.ToDictionary(pair => pair.Key.Name, pair => pair.Value),
            decoded.Explosion.ToDictionary(pair => pair.Key, pair => pair.Value?.Name),
            decoded.Atmosphere.ToDictionary(pair => pair.Key, pair => pair.Value?.Name),
            listed);
        // Each picture fills one row of sixteen 32-byte characters; the rest of its row stays zero.
        byte[] planar = new byte[Math.Max(1, listed.Length) * SamusBodyCharacterArtwork.BytesPerDefinitionSlot];
        for (int row = 0; row < listed.Length; row++)
            pictures[new SamusBodyPicture(listed[row].Name)].Planar.Span
                .CopyTo(planar.AsSpan(row * SamusBodyCharacterArtwork.BytesPerDefinitionSlot));
        byte[] pixels = SnesGraphics.DecodePlanarTiles(planar, 4, RowTiles, out Extent16<ImagePixels> size);
        using (var png = new MemoryStream())
        {
            IndexedPng.Write(png, size, pixels, SnesGraphics.DiagnosticPalette(16));
            File.WriteAllBytes(Path.Combine(importData, TilesFileName), png.ToArray());
        }
        File.WriteAllBytes(Path.Combine(importData, TablesFileName),
            JsonSerializer.SerializeToUtf8Bytes(tables, AssetExtractionJson.Info<TablesDocument>(ArtworkJson.Options)));

        // The installed body is built from what was just written, as the game and the sheets read it.
        var shown = new SamusShownFrameAnalysis(SamusAnimationLayout.Read(bus)).Installed();
        var installed = LoadCharacters(directory, importData).Body.InstalledBody(shown);
        var document = new Document(Version,
            SamusPoseNumbers.RecordedPoses.ToDictionary(pose => (int)SamusPoseNumbers.Number(pose), installed.ArtOrigin),
            SamusPoseNumbers.RecordedPoses.ToDictionary(pose => (int)SamusPoseNumbers.Number(pose), pose =>
                installed.FramesOf(pose).ToDictionary(frame => Offset(pose, frame.Key), frame => frame.Value)),
            shown.PictureFrames.ToDictionary(pose => (int)SamusPoseNumbers.Number(pose.Key), pose =>
                pose.Value.ToDictionary(frame => Offset(pose.Key, frame.Key), frame => Offset(pose.Key, frame.Value))));
        File.WriteAllBytes(Path.Combine(directory, FileName),
            JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<Document>(ArtworkJson.Options)));
        SamusArmCannonArtworkFiles.Install(directory, installed.ArmCannon);
    }

    /// <summary>Reads the installed body: its pose tables, the death steps from its import data and its arm cannon.</summary>
    /// <exception cref="InvalidDataException">A document is corrupt, of another version or names no pose.</exception>
    public static InstalledSamusBody Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string path = Path.Combine(directory, FileName);
        var document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, "Samus body " + path);
        if (document.Version != Version || document.ArtOrigins is null || document.Frames is null || document.ShownFrames is null)
            throw new InvalidDataException($"Samus body {path} is not of the supported version.");
        return new InstalledSamusBody(
            document.ArtOrigins.ToDictionary(pose => Pose(pose.Key, path), pose => pose.Value),
            document.Frames.ToDictionary(pose => Pose(pose.Key, path),
                pose => Frames(Pose(pose.Key, path), pose.Value, rise => rise)),
            new SamusShownFrames(document.ShownFrames.ToDictionary(pose => Pose(pose.Key, path),
                pose => Frames(Pose(pose.Key, path), pose.Value,
                    picture => SamusAnimationLayout.FrameAt(SamusAnimationDelays.AnimationForPose(Pose(pose.Key, path)), picture)))),
            SamusDeathPaletteArtworkFiles.LoadForImport(ImportDataDirectory.Of(directory)).Steps,
            SamusArmCannonArtworkFiles.Load(directory));
    }

    /// <summary>Reads the decoded body for import: its tables and tile transfers, with the atmosphere, the death
    /// steps and the arm cannon from the same import data.</summary>
    /// <exception cref="InvalidDataException">A document is corrupt, of another version or names a missing picture.</exception>
    public static SamusBodyCharacterArtwork LoadCharacters(string directory, string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        string path = Path.Combine(importData, TablesFileName);
        var tables = JsonAssetDocument.Read<TablesDocument>(File.ReadAllBytes(path), ArtworkJson.Options, "Samus body tables " + path);
        if (tables.Version != Version || tables.ArtOrigins is null || tables.Frames is null || tables.Compositions is null
            || tables.Explosion is null || tables.Atmosphere is null || tables.Pictures is null
            || tables.Frames.Values.Any(pose => pose is null || pose.Values.Any(frame => frame is null || frame.Top is null)))
            throw new InvalidDataException($"Samus body tables {path} are not of the supported version.");
        int rows = Math.Max(1, tables.Pictures.Length);
        byte[] planar = SamusArtworkFile.Read(Path.Combine(importData, TilesFileName)).Compile(png =>
        {
            IndexedPngImage image = IndexedPng.Read(png, new Extent16<ImagePixels>(RowTiles * 8, rows * 8));
            return SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, 4);
        });
        var pictures = new Dictionary<SamusBodyPicture, SamusBodyTileTransfer>();
        for (int row = 0; row < tables.Pictures.Length; row++)
        {
            var listed = tables.Pictures[row];
            int bytes = listed.FirstSize + listed.SecondSize;
            // The character artwork checks each transfer's sizes.
            if (listed.Name is null || bytes < 0 || bytes > SamusBodyCharacterArtwork.BytesPerDefinitionSlot)
                throw new InvalidDataException($"Samus body tables {path} list an invalid picture.");
            pictures.Add(new(listed.Name), new(listed.FirstSize, listed.SecondSize,
                planar.AsSpan(row * SamusBodyCharacterArtwork.BytesPerDefinitionSlot, bytes).ToArray()));
        }
        var decoded = new SamusBodyDecoded(
            tables.ArtOrigins.ToDictionary(pose => Pose(pose.Key, path), pose => pose.Value),
            tables.Frames.ToDictionary(pose => Pose(pose.Key, path), pose => (IReadOnlyDictionary<int, SamusBodyDecodedFrame>)
                pose.Value.ToDictionary(frame => frame.Key, frame => new SamusBodyDecodedFrame(
                    new(new(frame.Value.Top), frame.Value.Bottom is { } bottom ? new SamusBodyPicture(bottom) : null),
                    frame.Value.OriginRise, Id(frame.Value.TopComposition), Id(frame.Value.BottomComposition)))),
            tables.Compositions.ToDictionary(pair => new SamusSpritemapId(pair.Key),
                pair => pair.Value ?? throw new InvalidDataException($"Samus body tables {path} hold an empty spritemap.")),
            tables.Explosion.ToDictionary(pair => pair.Key, pair => Id(pair.Value)),
            tables.Atmosphere.ToDictionary(pair => pair.Key, pair => Id(pair.Value)));
        var parts = decoded.Parts(SamusAtmosphericArtworkFiles.LoadForImport(importData),
            SamusDeathPaletteArtworkFiles.LoadForImport(importData).Steps,
            SamusArmCannonArtworkFiles.LoadForImport(importData));
        return SamusBodyCharacterArtwork.Create(parts, pictures);
    }

    private static SamusSpritemapId? Id(string? name) => name is null ? null : new SamusSpritemapId(name);

    private static int Offset(SamusPoseId pose, SamusAnimationFrame frame) =>
        SamusAnimationLayout.Offset(SamusAnimationDelays.AnimationForPose(pose), frame);

    private static IReadOnlyDictionary<SamusAnimationFrame, T> Frames<T>(SamusPoseId pose, Dictionary<int, int>? frames,
        Func<int, T> value)
    {
        if (frames is null)
            throw new InvalidDataException($"Samus body pose {pose} lists no frames.");
        var animation = SamusAnimationDelays.AnimationForPose(pose);
        return frames.ToDictionary(frame => SamusAnimationLayout.FrameAt(animation, frame.Key), frame => value(frame.Value));
    }

    private static SamusPoseId Pose(int number, string path) =>
        SamusPoseNumbering.NamesPose(number) ? SamusPoseNumbering.FromNumber(number)
            : throw new InvalidDataException($"Samus body {path} names pose number {number}, which is no pose.");
}
