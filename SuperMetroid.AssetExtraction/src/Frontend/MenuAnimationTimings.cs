using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend;

// A hold time is the one menu-animation fact a build has to read, because every hold
// is measured with the same yardstick: video blanks for whole 16-bit words.
internal static partial class MenuAnimationTimings
{
	// An object reloads its timer with the ROM's table word for its frame, on the
	// game's own 60 Hz clock.
	internal static int MissileFrameDuration(ISnesAddressSpace bus)
	{
		// The bus is read through its cartridge-source view for every table word below.
		IImportCartridgeSource cartridge = bus;
		int duration = RomDataReader.ReadWordFixedBank(
			cartridge, 0x82BAAA);
		// Frames after the first must reload the same count, so one duration stands for the whole
		// roll. A differing word is refused.
		for (int frame = 1; frame < MenuMissileAnimationDefinitions.Roll.Count; frame++)
		{
			// Words sit two bytes apart, so frame 3 reads 0x82BAAA + 6 = 0x82BAB0.
			int reloaded = RomDataReader.ReadWordFixedBank(
				cartridge, 0x82BAAA + (frame * 2));
			if (reloaded != duration)
			{
				throw new InvalidDataException(
					$"The menu missile's frame {frame} reloads its timer with {reloaded} ticks, " +
					$"not the {duration} of frame 0.");
			}
		}
		return duration;
	}

	// The helmet spin's hold is one table word.
	internal static int HelmetFrameDuration(ISnesAddressSpace bus) =>
		RomDataReader.ReadWordFixedBank(bus, 0x819DF4);
}
