/*
 * Translates between BackgroundTile values and 16-bit SNES tilemap words, one word per tile,
 * either singly or as arrays of words or little-endian bytes. ToTile and ToWord pass every
 * conversion through SnesBgTilemapWord, and the array methods only loop over them.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.IO;

namespace SuperMetroid.AssetExtraction.Artwork;

	/// <summary>
	/// Converts between public tile-index tiles and SNES background tilemap words.
	/// </summary>
	public static partial class BackgroundTileWords
	{
		public static BackgroundTile ToTile(int word)
		{
			// The checked cast throws OverflowException for values outside 0 to 65535, such as -1,
			// instead of wrapping.
			SnesBgTilemapWord value = new(checked((ushort)word));
			
			return new BackgroundTile
			(
				value.CharacterIndex, value.PaletteIndex,
				value.FlipHorizontally, value.FlipVertically, value.HasPriority
			);
		}

		/// <summary>
		/// Passes the Flip property, which is rebuilt from the tile's two flag properties.
		/// </summary>
		public static ushort ToWord(BackgroundTile tile)
			=> SnesBgTilemapWord.Create(tile.Tile, tile.ColourVariant, tile.HighPriority, tile.Flip).Raw;

		public static BackgroundTile[] ToTiles(ReadOnlySpan<ushort> words)
		{
			BackgroundTile[] tiles = new BackgroundTile[words.Length];
			
			for (int index = 0; index < tiles.Length; index++)
			{
				tiles[index] = ToTile(words[index]);
			}

			return tiles;
		}

		public static BackgroundTile[] ToTiles(ReadOnlySpan<byte> littleEndianWords)
		{
			// Each entry takes two bytes, so an odd length such as 5 would leave half an entry.
			if (littleEndianWords.Length % 2 != 0)
			{
				throw new InvalidDataException(
					$"{littleEndianWords.Length} bytes are not whole tilemap entries.");
			}

			BackgroundTile[] tiles = new BackgroundTile[littleEndianWords.Length / 2];
			
			for (int index = 0; index < tiles.Length; index++)
			{
				// Entry index reads bytes index*2 and index*2+1, low byte first, so entry 2 uses
				// bytes 4 and 5.
				tiles[index] = ToTile(BinaryPrimitives.ReadUInt16LittleEndian(littleEndianWords.Slice(index * 2)));
			}

			return tiles;
		}

		public static ushort[] ToWords(ReadOnlySpan<BackgroundTile> tiles)
		{
			ushort[] words = new ushort[tiles.Length];

			for (int index = 0; index < tiles.Length; index++)
			{
				words[index] = ToWord(tiles[index]);
			}

			return words;
		}

		public static byte[] ToBytes(ReadOnlySpan<BackgroundTile> tiles)
		{
			// Uses two bytes per tile, written low byte first, matching the layout read by the
			// byte overload of ToTiles.
			byte[] bytes = new byte[tiles.Length * 2];

			for (int index = 0; index < tiles.Length; index++)
			{
				BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(index * 2), ToWord(tiles[index]));
			}

			return bytes;
		}
	}
