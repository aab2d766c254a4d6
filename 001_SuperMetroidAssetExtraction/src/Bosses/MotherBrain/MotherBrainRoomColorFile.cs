using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Reads and writes Mother Brain's room colours (mother-brain-room-colors.json).</summary>
public static partial class MotherBrainRoomColorFile
{
    public const int FlashRows = 14, FlashColors = 24, FinalRoomColors = 24, RecoveryRows = 7,
        RecoveryColors = MotherBrainSourceDefinitions.RoomColors.RecoveryLightsImageBytes / 2;

    public static MotherBrainRoomColorPresentation Read(Stream json)
    {
        var document = JsonAssetDocument.Read<MotherBrainRoomColorDocument>(json, ArtworkJson.Options, "Mother Brain room colours");
        if (document.Version != MotherBrainRoomColorFormat.Version
            || document.Flash is not { Length: FlashRows } || document.RecoveryLights is not { Length: RecoveryRows })
        {
            throw new InvalidDataException(
                $"Mother Brain room colours require version {MotherBrainRoomColorFormat.Version}, {FlashRows} flash rows and {RecoveryRows} recovery rows.");
        }
        return new(new MotherBrainRoomColours
        {
            Flash = Rows(document.Flash, FlashColors, "flash"),
            FinalRoom = Rgb5Rows.Compile(document.FinalRoom, FinalRoomColors, "Mother Brain final room"),
            PhaseTwoAttack = Rgb5Rows.Compile(document.PhaseTwoAttack, MotherBrainRoomColorGeometry.PhaseTwoColors, "Mother Brain phase-two attack"),
            PhaseTwoRearLeg = Rgb5Rows.Compile(document.PhaseTwoRearLeg, MotherBrainRoomColorGeometry.PhaseTwoColors, "Mother Brain phase-two rear leg"),
            InitialGlassShard = Rgb5Rows.Compile(document.InitialGlassShard, MotherBrainRoomColorGeometry.InitialColors, "Mother Brain glass shard"),
            InitialTubeProjectile = Rgb5Rows.Compile(document.InitialTubeProjectile, MotherBrainRoomColorGeometry.InitialColors, "Mother Brain tube projectile"),
            RecoveryLights = Rows(document.RecoveryLights, RecoveryColors, "recovery lights"),
        });

        static RgbColor[][] Rows(PaletteRgb5[][] rows, int colours, string name) =>
            [.. rows.Select((row, index) => Rgb5Rows.Compile(row, colours, $"Mother Brain {name} row {index}"))];
    }

    public static void Write(Stream json, MotherBrainRoomColorDocument document) =>
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MotherBrainRoomColorDocument>(ArtworkJson.Options)));
}
