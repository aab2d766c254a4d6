/*
 * Reads Mother Brain's beam colour cycle from the cartridge as 38 words spaced four bytes apart
 * from 0x88E833. It checks that each is a colour word and that a 0xFFFF word follows them, then
 * serializes the colours with the fixed initial colour through MotherBrainBeamColourFile.Write.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using System.IO;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

internal static partial class MotherBrainBeamColourExtractor
{
	/// <summary>Archives the native Mother Brain beam cycle.</summary>
	public static byte[] Extract(ISnesAddressSpace bus)
	{
		Ensure.NotNull(bus, nameof(bus));
		IImportCartridgeSource cartridge = bus;
		// The count is fixed at 38, so a shorter table makes the loop below throw instead of
		// returning fewer colours.
		var colours = new RgbColor[38];
		for (var index = 0; index < colours.Length; index++)
		{
			var value = CartridgeWordReads.ReadCartridgeWord(
				cartridge,
				0x88E833
				+ index * 4);
			if (!ColourWordCodec.IsColorWord(value))
			{
				throw new InvalidDataException(
					"Mother Brain beam cycle ends before color "
					+ index + ".");
			}
			colours[index] =
				ColourWordCodec.FromWord(value);
		}

		// Reads the word just past the last entry: 0x88E833 + 38 * 4 = 0x88E8CB.
		var terminator = CartridgeWordReads.ReadCartridgeWord(
			cartridge,
			0x88E833
			+ colours.Length * 4);
		if (terminator != 0xFFFF)
		{
			throw new InvalidDataException(
				"Mother Brain beam cycle lacks its native signed terminator.");
		}

		return MotherBrainBeamColourFile.Write(
			new MotherBrainRainbowBeamColours(
				MotherBrainSourceDefinitions.Beam.InitialColor,
				colours));
	}
}
