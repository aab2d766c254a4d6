using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>Reads and writes the installed Ceres-door files: its character PNG and its colour
/// JSON.</summary>
internal static partial class CeresDoorVisualFiles
{
    internal const int ColorVersion = 1;

    /// <summary>
    /// Throws InvalidDataException where the PNG holds other than the door's 1024 character bytes,
    /// or the colours are another version or miscounted.
    /// </summary>
    internal static CeresDoorSourceArtwork Load(byte[] tilesPng, byte[] colorsJson)
    {
        Ensure.NotNull(tilesPng);
        Ensure.NotNull(colorsJson);
        var tiles = RoomCharacterAtlasPng.Read(new MemoryStream(tilesPng, writable: false), CeresDoorVisualFormat.CharacterBytes);
        var document = JsonAssetDocument.Read<CeresDoorVisualDocument>(colorsJson, ArtworkJson.Options, "Ceres-door color");
        if (document.Version != ColorVersion)
            throw new InvalidDataException("Ceres-door colors require the supported version.");
        if (document.Animation is null || document.Animation.Length != CeresDoorVisualDefinitions.AnimationStepCount)
            throw new InvalidDataException($"Ceres-door glow requires {CeresDoorVisualDefinitions.AnimationStepCount} steps.");
        var animation = new RgbColor[document.Animation.Length][];
        for (int step = 0; step < animation.Length; step++)
            animation[step] = Rgb5Rows.Compile(document.Animation[step], CeresDoorVisualDefinitions.AnimationColorCount, $"Ceres-door glow step {step}");
        return new CeresDoorSourceArtwork(tiles, new CeresDoorVisuals(
            Rgb5Rows.Compile(document.Normal, CeresDoorVisualDefinitions.SetupColorCount, "Ceres-door normal colors"),
            Rgb5Rows.Compile(document.Escape, CeresDoorVisualDefinitions.SetupColorCount, "Ceres-door escape colors"),
            animation));
    }

    /// <summary>
    /// The door's colours at their <see cref="CartridgeTables.CeresSourceDefinitions.Door"/> places: the
    /// normal and escape setups' colours, and the first colours of each glow step's row.
    /// </summary>
    internal static byte[] ExtractColors(Cartridge.ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        PaletteRgb5[] Read(int address, int colours) => Cartridge.CartridgePaletteImporter.ReadRgb5(bus, address, colours);
        return WriteColors(new CeresDoorVisualDocument
        {
            Version = ColorVersion,
            Normal = Read(CartridgeTables.CeresSourceDefinitions.Door.NormalColors, CeresDoorVisualDefinitions.SetupColorCount),
            Escape = Read(CartridgeTables.CeresSourceDefinitions.Door.EscapeColors, CeresDoorVisualDefinitions.SetupColorCount),
            Animation = [.. Enumerable.Range(0, CeresDoorVisualDefinitions.AnimationStepCount).Select(step =>
                Read(CartridgeTables.CeresSourceDefinitions.Door.AnimationColors + step * CartridgeTables.CeresSourceDefinitions.Door.AnimationRowBytes,
                    CeresDoorVisualDefinitions.AnimationColorCount))],
        });
    }

    /// <summary>Uses the same ArtworkJson options as Load so that written colours load back.</summary>
    internal static byte[] WriteColors(CeresDoorVisualDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CeresDoorVisualDocument>(ArtworkJson.Options));
}
