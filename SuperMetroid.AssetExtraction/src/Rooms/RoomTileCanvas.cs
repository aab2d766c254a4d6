/*
 * Builds a room-sized pixel canvas from SNES background tiles and cuts it into sprite sheets. The
 * canvas keeps three parallel arrays, one entry per pixel, indexed row by row as y * Width + x:
 * the RGBA colour, the composed ink, and the tilemap word's priority flag. The paint methods
 * decode planar 4bpp or 2bpp characters, apply the word's flips, and write all three arrays. The
 * sheet methods wrap the canvas in a manifest. The split variant uses the priority flags to move
 * in-front pixels onto bands of rows added below the canvas. The rest of the code describes the
 * canvas and its private frame-installation records to a state graph, so painting has to finish
 * before a sheet is cut from the same arrays.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// A room's pixel canvas. Tiles are painted into it, and each pixel keeps its
/// ink and whether a priority tile drew it. The canvas is then cut into sprite
/// sheets.
/// </summary>
internal sealed partial class RoomTileCanvas : IStateGraphNode
{
	/// <summary>The colours a tilemap palette row holds.</summary>
	internal const int RowColours = 16;

	/// <summary>The pixels on one side of a tile.</summary>
	internal const int CharacterPixels = 8;

	/// <summary>The bytes one tile's pixels lie in - four bitplanes, eight rows each.</summary>
	internal const int CharacterBytes = 32;

	/// <summary>The colours a 2bpp background's tile can name.</summary>
	internal const int TwoBppRowColours = 4;

	/// <summary>The bytes one 2bpp tile's pixels lie in - two bitplanes, eight rows each.</summary>
	internal const int TwoBppCharacterBytes = 16;

	/// <summary>A blank canvas of the given size.</summary>
	/// <param name="size">The canvas's size in pixels.</param>
	public RoomTileCanvas(Extent16<ImagePixels> size)
	{
		// All three arrays have size.X * size.Y entries in the same row-major order, so a single
		// position indexes each of them. They start at default values: transparent pixels, default
		// inks and no priority.
		Size = size;
		Pixels = new RgbaPixel[size.X * size.Y];
		Inks = new ComposedInk[size.X * size.Y];
		FrontTiles = new bool[size.X * size.Y];
	}

	/// <summary>The canvas's size, in pixels.</summary>
	internal Extent16<ImagePixels> Size { get; }

	/// <summary>The width of one row of pixels, in pixels.</summary>
	internal int Width => Size.X;

	/// <summary>One RGBA pixel per position, transparent where nothing lies.</summary>
	internal RgbaPixel[] Pixels { get; }

	/// <summary>The ink each pixel was painted with.</summary>
	internal ComposedInk[] Inks { get; }

	/// <summary>Whether each pixel was painted by a tilemap word with priority.</summary>
	internal bool[] FrontTiles { get; }

	/// <summary>
	/// Paint one 4bpp 8-by-8 tile at pixel positions (left, top). Colour zero
	/// is transparent, as the SNES draws it.
	/// </summary>
	internal ImageColourGroups PaintTile(int left, int top, BackgroundTile tile, ReadOnlySpan<byte> character, RgbColor[] colours) =>
		PaintTile(left, top, new SnesBgTilemapWord(BackgroundTileWords.ToWord(tile)), character, colours);

	/// <summary>
	/// Paint one 8-by-8 tile stored as 4bpp characters at (<paramref name="left"/>,
	/// <paramref name="top"/>), with the word's own flips. Colour zero is
	/// transparent, as the SNES draws it. Returns the colour groups the painted
	/// pixels use.
	/// </summary>
	internal ImageColourGroups PaintTile(int left, int top, SnesBgTilemapWord word, ReadOnlySpan<byte> character, RgbColor[] colours)
	{
		// The decoding below reads up to byte 31 (16 + 7 * 2 + 1), so the character's length is
		// checked against CharacterBytes before any pixel is read.
		Ensure.LengthEqual(character, CharacterBytes, nameof(character));

		// This starts with no groups, and each inked pixel adds its palette row's group. A tile
		// drawn only in colour zero returns None.
		ImageColourGroups groups = ImageColourGroupPainting.None;

		for (int y = 0; y < CharacterPixels; y++)
		{
			// With a vertical flip, output row y reads character row 7 - y, so the top output row
			// takes the character's bottom row.
			int row = word.FlipVertically ? CharacterPixels - 1 - y : y;

			for (int x = 0; x < CharacterPixels; x++)
			{
				// Bit 7 of each plane byte is the leftmost pixel, so column c is read with shift 7
				// - c. Unflipped, x = 0 reads bit 7. Flipped horizontally, x = 0 maps to column 7
				// and reads bit 0.
				int column = word.FlipHorizontally ? CharacterPixels - 1 - x : x;
				int shift = CharacterPixels - 1 - column;

				// Planes 0 and 1 share bytes row * 2 and row * 2 + 1, and planes 2 and 3 share the
				// same pair 16 bytes later. For row 3 the bytes are 6, 7, 22 and 23. If their bits
				// at the shift are 1, 0, 1 and 1, the colour is 1 + 0 + 4 + 8 = 13.
				int colour = ((character[row * 2] >> shift) & 1)
					| (((character[(row * 2) + 1] >> shift) & 1) << 1)
					| (((character[(CharacterPixels * 2) + (row * 2)] >> shift) & 1) << 2)
					| (((character[(CharacterPixels * 2) + (row * 2) + 1] >> shift) & 1) << 3);

				// A zero colour skips every array, so whatever an earlier tile painted at that
				// pixel stays visible. The 2bpp painter differs here: it clears such pixels.
				if (colour != 0)
				{
					// (left, top) is the tile's top-left pixel, and the row width turns each of
					// its 64 pixels into a flat index shared by Pixels, Inks and FrontTiles.
					int position = ((top + y) * Width) + left + x;
					ComposedInk ink = new(word.PaletteIndex, colour);

					Inks[position] = ink;
					// The RGB colour comes from the slot the ink takes in the Background layout,
					// so colours must be long enough to hold every slot the tile's palette row can
					// reach.
					Pixels[position] = colours[ink.PlaceIn(SpriteImageColours.Background)].ToRgbaPixel();
					// This flag is what InkedPartsOf and SeparateParts later use to tell in-front
					// pixels from behind ones.
					FrontTiles[position] = word.HasPriority;

					// For 4bpp tiles the group is chosen by the word's palette row. The 2bpp
					// painter chooses it by the ink's slot instead.
					ImageColourGroup group = ImageColourGroupPainting.Numbered(word.PaletteIndex);
					groups = ImageColourGroupPainting.With(groups, group);
				}
			}
		}

		return groups;
	}

	/// <summary>
	/// Paint one 2bpp 8-by-8 tile at pixel positions (left, top), with the
	/// tilemap word's own flips. Colour zero clears the pixel to transparent.
	/// </summary>
	internal ImageColourGroups PaintTwoBppTile(int left, int top, BackgroundTile tile, ReadOnlySpan<byte> character, RgbColor[] colours) =>
		PaintTwoBppTile(left, top, new SnesBgTilemapWord(BackgroundTileWords.ToWord(tile)), character, colours);

	/// <summary>
	/// Paint one 8-by-8 tile stored as 2bpp characters at
	/// (<paramref name="left"/>, <paramref name="top"/>), with the word's own
	/// flips. Returns the colour groups the painted pixels use.
	/// </summary>
	internal ImageColourGroups PaintTwoBppTile(int left, int top, SnesBgTilemapWord word, ReadOnlySpan<byte> character, RgbColor[] colours)
	{
		// The 2bpp character has only two planes, so 16 bytes cover all eight rows. Byte row * 2
		// holds plane 0 and byte row * 2 + 1 holds plane 1.
		Ensure.LengthEqual(character, TwoBppCharacterBytes, nameof(character));

		ImageColourGroups groups = ImageColourGroupPainting.None;

		for (int y = 0; y < CharacterPixels; y++)
		{
			int row = word.FlipVertically ? CharacterPixels - 1 - y : y;

			for (int x = 0; x < CharacterPixels; x++)
			{
				int column = word.FlipHorizontally ? CharacterPixels - 1 - x : x;
				int shift = CharacterPixels - 1 - column;

				// Only two plane bits are read, so colour ranges over 0 to 3. For example, bits 1
				// and 1 give colour 3.
				int colour = ((character[row * 2] >> shift) & 1)
					| (((character[(row * 2) + 1] >> shift) & 1) << 1);

				// Unlike the 4bpp painter, this path writes the ink and the priority flag for
				// every pixel, zero included. A 2bpp tile therefore fully replaces whatever lay
				// under its 8-by-8 square.
				int position = ((top + y) * Width) + left + x;
				ComposedInk ink = new(word.PaletteIndex, colour);
				// The slot is taken from the TwoBppBackground layout. It is used both for the
				// colour lookup and for the pixel's colour group.
				int slot = ink.PlaceIn(SpriteImageColours.TwoBppBackground);

				Inks[position] = ink;
				FrontTiles[position] = word.HasPriority;

				// Colour zero resets the pixel to the default RGBA value, which InkedPartsOf reads
				// as uninked because its alpha is zero. The ink stays recorded, and no group is
				// added.
				if (colour == 0)
				{
					Pixels[position] = default;
					continue;
				}

				Pixels[position] = colours[slot].ToRgbaPixel();

				// The group is keyed by the ink's slot rather than by the palette row number.
				ImageColourGroup group = ImageColourGroupPainting.OfInk(slot);
				groups = ImageColourGroupPainting.With(groups, group);
			}
		}

		return groups;
	}

	/// <summary>
	/// Paint one pixel in a full-palette colour. Zero leaves the pixel's colour
	/// as it was.
	/// </summary>
	internal void PaintIndex(Position16<ImagePixels> at, int index, RgbColor[] colours)
	{
		// The position must lie inside the canvas. It is turned into a flat index in the same way
		// the tile painters do it.
		int position = (at.Y * Width) + at.X;
		// The ink is recorded even for index zero, so the ink array shows that this pixel was
		// touched in the full-palette layout.
		Inks[position] = ComposedInk.AtPlace(index, SpriteImageColours.FullPalette);

		// Index zero keeps the previous RGBA value, as the summary says, while the ink above has
		// already been replaced.
		if (index != 0)
		{
			Pixels[position] = colours[index].ToRgbaPixel();
		}
	}

	/// <summary>
	/// The canvas as an in-memory sprite sheet with the given colours and
	/// frames, naming no background sets.
	/// </summary>
	internal ComposedSpriteSheet ToSheet(
		RgbColor[] colours,
		Dictionary<string, SpriteSheetFrameDocument> frames,
		SpriteImageColours kind = SpriteImageColours.Background) =>
		Sheet(colours, frames, kind, null);

	/// <summary>
	/// The canvas as an in-memory sprite sheet whose manifest names the
	/// cartridge-order background sets.
	/// </summary>
	internal ComposedSpriteSheet ToRoomSheet(
		RgbColor[] colours,
		Dictionary<string, SpriteSheetFrameDocument> frames,
		SpriteImageColours kind = SpriteImageColours.Background) =>
		Sheet(colours, frames, kind, InstalledPictureColours.CartridgeOrderSets.AsSpan().ToArray());

	/// <summary>
	/// The canvas as a room sheet in which every frame named in
	/// <paramref name="split"/> is parted into its behind and in-front pixels.
	/// </summary>
	internal ComposedSpriteSheet ToSplitRoomSheet(
		RgbColor[] colours,
		Dictionary<string, SpriteSheetFrameDocument> frames,
		IReadOnlySet<string> split,
		SpriteImageColours kind = SpriteImageColours.Background,
		bool keepsEmpty = false) =>
		SplitSheet(colours, frames, kind, InstalledPictureColours.CartridgeOrderSets.AsSpan().ToArray(), split, keepsEmpty);

	/// <summary>
	/// Every frame's name, as a <paramref name="split"/> argument that parts
	/// them all.
	/// </summary>
	internal static IReadOnlySet<string> EveryFrame(Dictionary<string, SpriteSheetFrameDocument> frames) =>
		new HashSet<string>(Ensure.NotNull(frames, nameof(frames)).Keys, StringComparer.Ordinal);

	/// <summary>
	/// This builds a sheet from the canvas's own size, pixel array and ink array, with a manifest
	/// that lists no blank frames. ToSheet passes null background sets, and ToRoomSheet passes an
	/// array made from the cartridge-order sets.
	/// </summary>
	private ComposedSpriteSheet Sheet(
		RgbColor[] colours,
		Dictionary<string, SpriteSheetFrameDocument> frames,
		SpriteImageColours kind,
		InstalledBackgroundSet[]? backgroundSets) =>
		new(Size, Pixels, Inks, Manifest(colours, frames, blank: null, kind, backgroundSets));

	/// <summary>One sheet's colours and frames as a sheet manifest.</summary>
	private static SpriteSheetDocument Manifest(
		RgbColor[] colours,
		Dictionary<string, SpriteSheetFrameDocument> frames,
		string[]? blank,
		SpriteImageColours kind,
		InstalledBackgroundSet[]? backgroundSets)
	{
		// The colours are copied into a new array by ToArray. The frames dictionary and the
		// background-set array go into the manifest as given.
		return new SpriteSheetDocument
		{
			Palette = kind,
			Colours = colours.ToArray(),
			BackgroundSets = backgroundSets,
			Frames = frames,
			Blank = blank,
		};
	}

	/// <summary>
	/// A sheet in which every frame named in <paramref name="split"/> whose
	/// pixels lie both in front and behind ships twice: the behind part at the
	/// frame's own place, and the in-front part on rows of their own below the
	/// canvas, whose corner the in-front name's frame points at. A split frame
	/// wholly in front ships under its in-front name, and one with no pixels is
	/// listed blank, unless two-bit characters or <paramref name="keepsEmpty"/>
	/// make it count as behind.
	/// </summary>
	private ComposedSpriteSheet SplitSheet(
		RgbColor[] colours,
		Dictionary<string, SpriteSheetFrameDocument> frames,
		SpriteImageColours kind,
		InstalledBackgroundSet[]? backgroundSets,
		IReadOnlySet<string> split,
		bool keepsEmpty)
	{
		// If frames is null, this fails before any pixel work starts.
		Ensure.NotNull(frames, nameof(frames));
		// The kind's definition decides whether the sheet uses two-bit characters. This affects
		// both how empty split frames are classed and which ink SeparateParts leaves behind.
		bool twoBitCharacters = Ensure.Listed(SpriteImageColourDefinitions.Colourings, kind, nameof(kind)).TwoBitCharacters;

		// This is the limit on the height of the finished sheet, canvas and in-front bands
		// together.
		const int maximumSheetRows = 8192;

		// Each frame gets one part, in the dictionary's enumeration order. The second loop emits
		// the manifest frames in that same order.
		List<FramePart> parts = new(frames.Count);

		// builtRows is the next x position in the current band. aboveRows is that band's top row,
		// starting at the canvas's bottom edge. aboveThreshold is the tallest part placed in the
		// band so far.
		int builtRows = 0;
		int aboveRows = Size.Y;
		int aboveThreshold = 0;

		foreach ((string id, SpriteSheetFrameDocument frame) in frames)
		{
			int sheetRight = frame.Corner.X + frame.Size.X;
			int sheetBottom = frame.Corner.Y + frame.Size.Y;

			// A frame reaching past the canvas would make the scans below read outside it, so the
			// frame is rejected with its id, corner and the sheet's size.
			if (sheetRight > Size.X || sheetBottom > Size.Y)
			{
				throw new InvalidDataException(
					$"Frame {id} at ({frame.Corner.X}, {frame.Corner.Y}) leaves its {Size.X}x{Size.Y} sheet.");
			}

			// A frame not named in split is emitted unchanged, whatever its pixels are.
			if (!split.Contains(id))
			{
				parts.Add(new FramePart(id, frame, WholeFrame.Instance));
				continue;
			}

			// The frame's pixels are classed once here, before any pixel is moved, and always from
			// the canvas's own arrays.
			InkedParts inked = InkedPartsOf(frame);
			// With two-bit characters or keepsEmpty, an empty split frame is shipped under its own
			// name instead of being listed blank.
			if ((twoBitCharacters || keepsEmpty) && inked == InkedParts.None)
			{
				inked = InkedParts.Behind;
			}

			FrameInstallation installation = new InkedFrame(inked);

			// Only frames with pixels on both sides take space below the canvas. Frames wholly
			// behind, wholly in front or empty keep their own place.
			if (inked is InkedParts.Both)
			{
				// Each in-front part gets a place of its own below the canvas,
				// packed left to right and wrapped to a new band of rows when
				// the sheet's width runs out.
				if ((builtRows + frame.Size.X) > Size.X)
				{
					// Say the canvas is 256 wide and the first band holds parts 128 wide and 64
					// tall, then 128 wide and 32 tall. A third part 64 wide overflows, since 256 +
					// 64 > 256. The band top then moves down by 64, the tallest part, and the
					// third part starts at x = 0.
					aboveRows += aboveThreshold;
					builtRows = 0;
					aboveThreshold = 0;
				}

				// The checked cast throws an OverflowException if the band's top row no longer
				// fits in 16 bits. This happens before the 8192-row limit below is tested.
				installation = new SplitFrame(new((ushort)builtRows, checked((ushort)aboveRows)));
				// Parts sit side by side with no gap, so the next part starts where this one ends.
				builtRows += frame.Size.X;
				aboveThreshold = Math.Max(aboveThreshold, frame.Size.Y);
			}

			parts.Add(new FramePart(id, frame, installation));
		}

		// The last band's height has not been added to aboveRows yet, so it is added here to get
		// the full height.
		if ((aboveRows + aboveThreshold) > maximumSheetRows)
		{
			throw new InvalidDataException(
				$"A {Size.X}x{Size.Y} sheet's in-front parts need {aboveRows + aboveThreshold} rows, " +
				$"past the {maximumSheetRows} a sheet holds.");
		}

		// The built sheet keeps the canvas's width and grows only downward. If no frame was split
		// both ways, it has the canvas's own height.
		Extent16<ImagePixels> built = new(Size.X, checked((ushort)(aboveRows + aboveThreshold)));

		RgbaPixel[] builtPixels = new RgbaPixel[built.X * built.Y];
		ComposedInk[] builtInks = new ComposedInk[built.X * built.Y];
		// The canvas's pixels and inks fill the first Size.Y rows. The extra rows below start
		// transparent, with default inks, until SeparateParts writes them.
		Pixels.CopyTo(builtPixels, 0);
		Inks.CopyTo(builtInks, 0);

		Dictionary<string, SpriteSheetFrameDocument> builtFrames = new(StringComparer.Ordinal);
		List<string> builtBlank = new();

		foreach (FramePart box in parts)
		{
			// Each part's in-front name is derived even where it goes unused. It is the key for
			// wholly in-front frames and for the moved half of split ones.
			string inFront = PictureParts.InFront(box.Name);

			switch (box.Installation)
			{
				case WholeFrame:
					builtFrames.Add(box.Name, box.Frame);
					break;
				// An empty frame goes into the manifest's Blank list and gets no frame entry of
				// its own.
				case InkedFrame { Parts: InkedParts.None }:
					builtBlank.Add(box.Name);
					break;
				case InkedFrame { Parts: InkedParts.Behind }:
					builtFrames.Add(box.Name, box.Frame);
					break;
				// A wholly in-front frame keeps its corner and pixels and only changes its key.
				case InkedFrame { Parts: InkedParts.InFront }:
					builtFrames.Add(inFront, box.Frame);
					break;
				// The frame's in-front pixels move to the band at this corner. The own name keeps
				// the original box, which now holds only behind pixels. The in-front name gets the
				// same size at the new corner.
				case SplitFrame(Position16<ImagePixels> at):
					SeparateParts(box.Frame, at, built.X, twoBitCharacters, builtPixels, builtInks);
					builtFrames.Add(box.Name, box.Frame);
					builtFrames.Add(inFront, box.Frame with { Corner = at });
					break;
				default:
					throw new InvalidOperationException(
						$"Undefined installation of frame {box.Name}: {box.Installation}.");
			}
		}

		// Blank stays null when no frame was empty, rather than becoming an empty array.
		return new(
			built,
			builtPixels,
			builtInks,
			Manifest(colours, builtFrames, builtBlank.Count == 0 ? null : builtBlank.ToArray(), kind, backgroundSets));
	}

	/// <summary>
	/// This scans every pixel in the frame's box and counts a pixel as inked only when its alpha is
	/// non-zero. An inked pixel counts as in front or behind by its FrontTiles flag. The two flags
	/// found are then mapped to one of the four InkedParts values.
	/// </summary>
	private InkedParts InkedPartsOf(SpriteSheetFrameDocument frame)
	{
		bool behind = false;
		bool inFront = false;

		for (int y = 0; y < frame.Size.Y; y++)
		{
			// The frame's corner is in canvas coordinates, so each of its rows starts at (Corner.Y
			// + y) * Width + Corner.X.
			int row = ((frame.Corner.Y + y) * Width) + frame.Corner.X;

			for (int x = 0; x < frame.Size.X; x++)
			{
				int position = row + x;
				if (Pixels[position].A == 0)
				{
					continue;
				}

				if (FrontTiles[position])
				{
					inFront = true;
				}
				else
				{
					behind = true;
				}
			}
		}

		// No behind pixels gives InFront or None. Behind pixels give Both or Behind, depending on
		// whether in-front pixels were also found.
		if (!behind)
		{
			return inFront ? InkedParts.InFront : InkedParts.None;
		}

		return inFront ? InkedParts.Both : InkedParts.Behind;
	}

	/// <summary>
	/// This reads the canvas's own arrays but writes only the built copies passed in, so the canvas
	/// is left as it was. Source positions use the canvas width and destination positions use
	/// width. SplitSheet passes built.X for width, which equals the canvas width.
	/// </summary>
	private void SeparateParts(
		SpriteSheetFrameDocument frame,
		Position16<ImagePixels> corner,
		int width,
		bool twoBit,
		RgbaPixel[] pixels,
		ComposedInk[] inks)
	{
		for (int y = 0; y < frame.Size.Y; y++)
		{
			for (int x = 0; x < frame.Size.X; x++)
			{
				int source = ((frame.Corner.Y + y) * Width) + frame.Corner.X + x;
				int destination = ((corner.Y + y) * width) + corner.X + x;

				bool inked = Pixels[source].A != 0;
				// Any pixel emptied here gets a cleared ink. With two-bit characters this is the
				// source ink's own GroupClear, and otherwise it is ComposedInk.None.
				ComposedInk clear = twoBit ? Inks[source].GroupClear : ComposedInk.None;

				// An in-front pixel is copied to the band, then erased from its original place in
				// the built copy.
				if (inked && FrontTiles[source])
				{
					pixels[destination] = Pixels[source];
					inks[destination] = Inks[source];
					pixels[source] = default;
					inks[source] = clear;
				}
				else if (inked)
				{
					// A pixel behind: the in-front part is left blank there.
					inks[destination] = clear;
				}
				else
				{
					// Where the source pixel is transparent, only its ink is carried across. The
					// band's pixel stays transparent.
					inks[destination] = Inks[source];
				}
			}
		}
	}

	/// <summary>
	/// Size is written as the constructor argument under the "(size)" field, then the three arrays
	/// follow as the node's own fields.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(IStateGraphWriter writer)
	{
		writer.Fields(1);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_0);
		writer.WriteValue(Size);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(IStateGraphWriter writer)
	{
		// The three arrays are written in the same order their field descriptors are numbered:
		// pixels, inks, then priority flags.
		writer.Fields(3);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_1);
		writer.Write(Pixels);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_2);
		writer.Write(Inks);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_3);
		writer.Write(FrontTiles);
	}

	/// <summary>
	/// Only the three arrays are reported as children. Size is written as a value and is not
	/// visited.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(IStateGraphVisitor visitor)
	{
		visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_1, Pixels);
		visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_2, Inks);
		visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_3, FrontTiles);
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(IStateGraphVisitor visitor) =>
		__StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(visitor);

	void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

	/// <summary>
	/// If Begin returns false, the type has already been begun, so this returns early. That keeps
	/// repeated or nested registration from registering the node twice.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		if (!registry.Begin(typeof(RoomTileCanvas)))
		{
			return;
		}

		// The node is given a writer, a reader-based constructor and a visitor. The final argument
		// is null.
		registry.Node(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas"),
			(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(writer),
			reader => new RoomTileCanvas(reader, default),
			(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas(visitor),
			null);
		// Each type the writer or the nested records store is registered here as well: the extent,
		// the three array element types, the frame records and the enum.
		Extent16<ImagePixels>.__StateRegister(registry);
		registry.Array<RgbaPixel>();
		registry.Array<ComposedInk>();
		registry.Array<bool>();
		FramePart.__StateRegister(registry);
		FrameInstallation.__StateRegister(registry);
		WholeFrame.__StateRegister(registry);
		InkedFrame.__StateRegister(registry);
		SplitFrame.__StateRegister(registry);
		registry.Enum<InkedParts>(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+InkedParts"), false);
	}

	/// <summary>
	/// These descriptors pair the type's name with each member's name. The argument descriptor's
	/// name is wrapped in parentheses to set it apart from the field of the same value.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_0 =
		new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas", "Size");

	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_1 =
		new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas", "Pixels");

	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_2 =
		new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas", "Inks");

	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_3 =
		new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas", "FrontTiles");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_0 =
		new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas", "(size)");

	/// <summary>
	/// None, Behind, InFront and Both are the four results of InkedPartsOf. They are used to choose
	/// how each split frame is emitted.
	/// </summary>
	private enum InkedParts
	{
		None,
		Behind,
		InFront,
		Both,
	}

	private sealed partial record FramePart(
		string Name,
		SpriteSheetFrameDocument Frame,
		FrameInstallation Installation) : IStateGraphNode
	{
		/// <summary>
		/// A frame's id, its manifest entry and how SplitSheet will emit it. Name, Frame and
		/// Installation are written first as constructor arguments, then written again as the
		/// record's own fields.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(IStateGraphWriter writer)
		{
			writer.Fields(3);
			writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_0);
			writer.Write(Name);
			writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_1);
			writer.Write(Frame);
			writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_2);
			writer.Write(Installation);
			__StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(writer);
		}

		private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(IStateGraphWriter writer)
		{
			writer.Fields(3);
			writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_0);
			writer.Write(Name);
			writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_1);
			writer.Write(Frame);
			writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_2);
			writer.Write(Installation);
		}

		/// <summary>
		/// All three members are reported as children, including the installation record.
		/// </summary>
		private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(IStateGraphVisitor visitor)
		{
			visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_0, Name);
			visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_1, Frame);
			visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_2, Installation);
		}

		private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(IStateGraphVisitor visitor) =>
			__StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(visitor);

		void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

		internal static void __StateRegister(IStateGraphRegistry registry)
		{
			// As with the canvas, a type that has already begun is not registered again.
			if (!registry.Begin(typeof(FramePart)))
			{
				return;
			}

			registry.Node(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart"),
				(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(writer),
				reader => new FramePart(reader, default),
				(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart(visitor),
				null);
		}

		private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_0 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart", "Name");

		private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_1 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart", "Frame");

		private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_2 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart", "Installation");

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_0 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart", "(Name)");

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_1 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart", "(Frame)");

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FramePart_2 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FramePart", "(Installation)");
	}

	private abstract partial record FrameInstallation : IStateGraphNode
	{
		/// <summary>
		/// A frame installation has no state of its own. Subclasses tell SplitSheet whether to keep
		/// a frame whole, class it by its ink, or move its in-front part to a new corner.
		/// </summary>
		protected FrameInstallation()
		{
		}

		/// <summary>
		/// Restoring marks the object as created with the reader and then expects zero fields.
		/// </summary>
		[SetsRequiredMembers]
		protected FrameInstallation(IStateGraphReader reader, StateGraphRestore restore)
		{
			reader.Created(this);
			reader.Fields(0);
		}

		protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(IStateGraphWriter writer) =>
			__StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(writer);

		protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(IStateGraphWriter writer) =>
			writer.Fields(0);

		/// <summary>
		/// This is the base part that the subclasses' restore-order writers add after their own
		/// fields.
		/// </summary>
		protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(IStateGraphWriter writer) =>
			writer.Fields(0);

		protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(IStateGraphVisitor visitor)
		{
		}

		protected void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(IStateGraphVisitor visitor) =>
			__StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(visitor);

		protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(IStateGraphReader reader) =>
			reader.Fields(0);

		void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

		/// <summary>
		/// The abstract base is only given a name, not a node, since no object of exactly this type
		/// exists.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry registry)
		{
			if (!registry.Begin(typeof(FrameInstallation)))
			{
				return;
			}

			registry.Name(typeof(FrameInstallation), new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+FrameInstallation"));
		}
	}

	private sealed partial record WholeFrame : FrameInstallation, IStateGraphNode
	{
		/// <summary>
		/// Whole frames carry no data, so SplitSheet shares this single instance among all of them.
		/// </summary>
		internal static WholeFrame Instance { get; } = new();

		public WholeFrame()
		{
		}

		/// <summary>
		/// The base constructor reads its zero fields first, and then this record reports its own
		/// creation and zero fields.
		/// </summary>
		[SetsRequiredMembers]
		private WholeFrame(IStateGraphReader reader, StateGraphRestore restore) : base(reader, restore)
		{
			reader.Created(this);
			reader.Fields(0);
		}

		/// <summary>
		/// The base's restore-order part is written first, then this record's own zero fields.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(IStateGraphWriter writer)
		{
			__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(writer);
			__StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(writer);
		}

		private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(IStateGraphWriter writer) =>
			writer.Fields(0);

		private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(IStateGraphVisitor visitor)
		{
		}

		private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(IStateGraphVisitor visitor)
		{
			__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(visitor);
			__StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

		internal static new void __StateRegister(IStateGraphRegistry registry)
		{
			if (!registry.Begin(typeof(WholeFrame)))
			{
				return;
			}

			registry.Node(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+WholeFrame"),
				(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(writer),
				reader => new WholeFrame(reader, default),
				(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_WholeFrame(visitor),
				null);
		}
	}

	private sealed partial record InkedFrame(InkedParts Parts) : FrameInstallation, IStateGraphNode
	{
		/// <summary>
		/// Parts is written as an enum argument, then as an own field, and last comes the base's
		/// empty field set.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(IStateGraphWriter writer)
		{
			writer.Fields(1);
			writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame_0);
			writer.WriteEnum(Parts);
			__StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(writer);
			__StateWriteOwnAll_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(writer);
		}

		private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(IStateGraphWriter writer)
		{
			writer.Fields(1);
			writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame_0);
			writer.WriteEnum(Parts);
		}

		/// <summary>
		/// An enum member holds no child nodes, so nothing is visited here.
		/// </summary>
		private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(IStateGraphVisitor visitor)
		{
		}

		private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(IStateGraphVisitor visitor)
		{
			__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(visitor);
			__StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

		internal static new void __StateRegister(IStateGraphRegistry registry)
		{
			if (!registry.Begin(typeof(InkedFrame)))
			{
				return;
			}

			registry.Node(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+InkedFrame"),
				(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(writer),
				reader => new InkedFrame(reader, default),
				(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame(visitor),
				null);
			// The enum is registered here too, so restoring an InkedFrame works even if it is
			// registered without the canvas.
			registry.Enum<InkedParts>(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+InkedParts"), false);
		}

		private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame_0 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+InkedFrame", "Parts");

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_InkedFrame_0 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+InkedFrame", "(Parts)");
	}

	private sealed partial record SplitFrame(Position16<ImagePixels> Corner) : FrameInstallation, IStateGraphNode
	{
		/// <summary>
		/// The band corner is written as a value argument, then as an own field, and last comes the
		/// base's empty field set.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(IStateGraphWriter writer)
		{
			writer.Fields(1);
			writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame_0);
			writer.WriteValue(Corner);
			__StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(writer);
			__StateWriteOwnAll_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(writer);
		}

		private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(IStateGraphWriter writer)
		{
			writer.Fields(1);
			writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame_0);
			writer.WriteValue(Corner);
		}

		private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(IStateGraphVisitor visitor)
		{
		}

		private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(IStateGraphVisitor visitor)
		{
			__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_FrameInstallation(visitor);
			__StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

		internal static new void __StateRegister(IStateGraphRegistry registry)
		{
			if (!registry.Begin(typeof(SplitFrame)))
			{
				return;
			}

			registry.Node(new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+SplitFrame"),
				(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(writer),
				reader => new SplitFrame(reader, default),
				(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame(visitor),
				null);
			// Position16 is registered because the corner is written with WriteValue.
			Position16<ImagePixels>.__StateRegister(registry);
		}

		private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame_0 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+SplitFrame", "Corner");

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomTileCanvas_SplitFrame_0 =
			new("SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas+SplitFrame", "(Corner)");
	}
}
