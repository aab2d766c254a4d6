using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Reads and writes Mother Brain's room colours (<see cref="MotherBrainRoomColorFormat.FileName"/>).</summary>
public static partial class MotherBrainRoomColorFile
{
    /// <summary>The colours of a flash row and of the final room.</summary>
    internal const int FlashColors = 24;

    /// <summary>The colours of a room-light recovery row.</summary>
    internal const int RecoveryLightsColors = 28;

    /// <summary>The recovery rows.</summary>
    internal const int RecoveryLightsRows = 7;

    /// <summary>Reads the room colours; their row counts are checked by <see cref="MotherBrainRoomColorPresentation"/>.</summary>
    public static MotherBrainRoomColorPresentation Read(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<MotherBrainRoomColorDocument>(json, ArtworkJson.Options, "Mother Brain room color");
        if (document.Version != MotherBrainRoomColorFormat.Version)
            throw new InvalidDataException("Mother Brain room colors require the supported version.");
        // Each row is compiled against its own count; the presentation checks how many rows there are.
        RgbColor[] Row(PaletteRgb5[] row, int colours, string name) => Rgb5Rows.Compile(row, colours, "Mother Brain " + name);
        return new MotherBrainRoomColorPresentation(new MotherBrainRoomColours
        {
            Flash = [.. (document.Flash ?? []).Select((row, index) => Row(row, FlashColors, $"room flash {index}"))],
            FinalRoom = Row(document.FinalRoom, FlashColors, "final room"),
            PhaseTwoAttack = Row(document.PhaseTwoAttack, MotherBrainRoomColorGeometry.PhaseTwoColors, "phase-two attack"),
            PhaseTwoRearLeg = Row(document.PhaseTwoRearLeg, MotherBrainRoomColorGeometry.PhaseTwoColors, "phase-two rear leg"),
            InitialGlassShard = Row(document.InitialGlassShard, MotherBrainRoomColorGeometry.InitialColors, "room-entry glass shard"),
            InitialTubeProjectile = Row(document.InitialTubeProjectile, MotherBrainRoomColorGeometry.InitialColors, "room-entry tube projectile"),
            RecoveryLights = [.. (document.RecoveryLights ?? []).Select((row, index) => Row(row, RecoveryLightsColors, $"room-light recovery {index}"))],
        });
    }

    public static byte[] Write(MotherBrainRoomColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MotherBrainRoomColorDocument>(ArtworkJson.Options));
}
