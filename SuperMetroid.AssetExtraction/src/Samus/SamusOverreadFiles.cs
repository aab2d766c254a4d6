using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Writes the Samus overread document decoded from the cartridge into its directory, and reads it
/// back into the services the projections run against.
/// </summary>
public static partial class SamusOverreadFiles
{
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Directory.CreateDirectory(directory);
        // Decoded and serialized before the file is touched, so a failure leaves no partial file.
        byte[] json = JsonSerializer.SerializeToUtf8Bytes(
            SamusOverreadDecoding.Decode(bus),
            AssetExtractionJson.Info<SamusOverreadDocument>(SamusOverreadFormat.JsonOptions));
        File.WriteAllBytes(Path.Combine(directory, SamusOverreadFormat.FileName), json);
    }

    internal static SamusOverreadServices Load(string directory, StraddledTerrain<RoomTerrainBlock> straddledTerrain)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        using var json = new MemoryStream(File.ReadAllBytes(Path.Combine(directory, SamusOverreadFormat.FileName)), writable: false);
        return SamusOverreadServicesReader.Read(
            JsonAssetDocument.Read<SamusOverreadDocument>(json, SamusOverreadFormat.JsonOptions, "Samus overread"),
            straddledTerrain);
    }
}
