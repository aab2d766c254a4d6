/*
 * Builds one indexed PNG atlas of projectile trail tiles. It reads 256 bytes of ice/wave tile data
 * and then 128 bytes of missile tile data from fixed banks, and decodes the joined bytes as planar
 * tiles. It writes the image with a 16-colour diagnostic palette and returns the PNG bytes.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class ProjectileTrailAtlasExtractor
{
	public static byte[] Extract(ISnesAddressSpace bus)
	{
		byte[] ice = RomDataReader.ReadFixedBank(bus, SamusSourceDefinitions.ProjectileTrailIceWaveTiles.Value, 256);
		byte[] missile = RomDataReader.ReadFixedBank(bus, SamusSourceDefinitions.ProjectileTrailMissileTiles.Value, 128);
		// Concat puts the missile bytes straight after the 256 ice/wave bytes, so in the decoded
		// atlas the missile tiles follow the ice/wave tiles.
		byte[] atlas = SnesGraphics.DecodePlanarTiles(ice.Concat(missile).ToArray(), 4, 12, out var size);

		using MemoryStream output = new();
		IndexedPng.Write(output, size, atlas, SnesGraphics.DiagnosticPalette(16));

		return output.ToArray();
	}
}
