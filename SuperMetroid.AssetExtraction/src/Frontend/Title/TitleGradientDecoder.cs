using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Rendering;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

/// <summary>
/// The title's gradient, expanded out of its run-length coding over the
/// screen's 224 lines. A new stop begins wherever a line's colour or blend
/// changes.
/// </summary>
public static partial class TitleGradientDecoder
{
	/// <summary>
	/// The gradient for a zoom. The fixed-colour pointer table's entry for
	/// zoom/16, of sixteen, names the colour stream in bank 8C. The blend
	/// stream is the same for every zoom.
	/// </summary>
	public static ScreenGradient Decode(IImportCartridgeSource cartridge, ushort zoom)
	{
		// Pointers are two bytes, and zoom/16 picks the entry. Zoom 0x35 gives entry 3, byte
		// offset 6. Zoom 0x105 wraps to entry 0.
		int address = FrontendSourceDefinitions.FixedColorPointers.AddWithinBank((zoom >> 4) % 16 * 2);
		// The table holds 16-bit offsets, so the bank is ORed in.
		int cursor = 0x8C0000 | cartridge.ReadCartridgeWord(address);
		byte[] colours = Expand(cartridge, cursor);
		byte[] blends = Expand(cartridge, 0x88EB95);

		ImmutableArray<GradientStop>.Builder stops = ImmutableArray.CreateBuilder<GradientStop>();
		// Components persist from line to line. One that no byte has set yet stays 0.
		byte red = 0, green = 0, blue = 0;
		for (int line = 0; line < 224; line++)
		{
			// A byte replaces only the components its bits name: red, green
			// and blue.
			byte word = colours[line];
			// For example, 0xA3 sets red and blue to 3 and leaves green.
			byte five = (byte)(word & 0x1f);
			if ((word & 0x20) != 0) red = five;
			if ((word & 0x40) != 0) green = five;
			if ((word & 0x80) != 0) blue = five;

			RgbColor colour = new FadeLevelColour(red, green, blue).ToColour();
			GradientBlend blend = Blend(blends[line], line);
			if (stops.Count != 0 && stops[^1].Colour == colour && stops[^1].Blend == blend) continue;
			stops.Add(new(line, colour, blend));
		}

		return new(stops.ToImmutable(), 224);
	}

	/// <summary>
	/// The two directions a line blends in: 0xa1 darkens, 0x31 brightens.
	/// </summary>
	/// <exception cref="InvalidDataException">
	/// The control byte is neither of the two.
	/// </exception>
	private static GradientBlend Blend(byte control, int line) => control switch
	{
		0xa1 => GradientBlend.Darken,
		0x31 => GradientBlend.Brighten,
		_ => throw new InvalidDataException(
			$"The title gradient's line {line} blends by control {control}, "
			+ "neither darkening the floor and the backdrop nor brightening "
			+ "them and the sprites."),
	};

	/// <summary>
	/// A run-length stream expanded to the screen's 224 lines. A header
	/// byte's low seven bits count a run, zero meaning 128. With its high bit
	/// set, the run's bytes follow one by one. With the high bit clear, one
	/// byte follows and repeats. A zero header ends the stream, and every line
	/// not yet written repeats the last byte.
	/// </summary>
	private static byte[] Expand(IImportCartridgeSource cartridge, int cursor)
	{
		byte[] bytes = new byte[224];
		// If the stream opens with a zero header, all 224 lines are 0. Otherwise the fill uses the
		// last byte read, literal or repeated.
		int filled = 0; byte repeated = default;
		while (filled < bytes.Length)
		{
			byte header = cartridge.ReadCartridgeByte(cursor++);
			if (header == 0)
			{
				bytes.AsSpan(filled).Fill(repeated);
				break;
			}

			// Header 0x85 is five literal bytes, 0x03 is one byte repeated three times, and 0x80
			// is 128 literal bytes.
			int count = (header & 0x7f) == 0 ? 0x80 : header & 0x7f;
			bool varying = (header & 0x80) != 0;
			if (!varying) repeated = cartridge.ReadCartridgeByte(cursor++);
			for (int i = 0; i < count && filled < bytes.Length; i++)
			{
				if (varying) repeated = cartridge.ReadCartridgeByte(cursor++);
				bytes[filled++] = repeated;
			}
		}

		return bytes;
	}
}
