/*
 * Constants and lookups for the Ceres warning overlay and the space colony caption. They give the
 * overlay file name and version, the byte layout of the warning text pages, and the background
 * tiles that spell the caption in Japanese and in Latin letters.
 */
namespace SuperMetroid.AssetExtraction.Areas.Ceres;

using System.Collections.Frozen;
using System.Text.Unicode;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core.Spatial;

internal static partial class CeresWarningGlyphDefinitions {
	internal const int Version = 3;
	internal const string FileName = "ceres-escape-overlay-tilemaps.json";
	internal const int WarningFirstCharacter = 0x182;
}

internal static partial class CeresWarningTextPageDefinitions {
	internal const int PageCount = 5;
	internal const int PageCharacters = 16;
	internal const int CharacterBytes = 32;
}

internal static partial class CeresWarningTextPages {
	/// <summary>
	/// Pages are packed back to back, each 16 characters of 32 bytes, so page 2 starts at byte
	/// 1024.
	/// </summary>
	internal static int ByteOffset(int page) => page * CeresWarningTextPageDefinitions.PageCharacters * CeresWarningTextPageDefinitions.CharacterBytes;
	/// <summary>
	/// Page 4 holds only 8 characters, which is 256 bytes. Every other page is 512 bytes.
	/// </summary>
	internal static int ByteCount(int page) => (page == 4 ? 8 : CeresWarningTextPageDefinitions.PageCharacters) * CeresWarningTextPageDefinitions.CharacterBytes;
}

internal static partial class SpaceColonyCaptionTileDefinitions {
	/// <summary>
	/// Sixteen tiles in display order, each taken from a character-sheet grid cell through Caption.
	/// An entry repeats wherever a cell is reused.
	/// </summary>
	static readonly BackgroundTile[] japaneseTiles = [Caption(27, 10), Caption(27, 11), Caption(27, 3), Caption(27, 10), Caption(27, 12), Caption(14, 0), Caption(14, 1), Caption(27, 3), Caption(14, 2), Caption(14, 3), Caption(27, 4), Caption(14, 2), Caption(14, 4), Caption(26, 3), Caption(26, 4), Caption(27, 4)];
	internal static ReadOnlySpan<BackgroundTile> JapaneseTiles => japaneseTiles;
	internal static readonly IReadOnlyDictionary<char, BackgroundTile> Glyphs = new Dictionary<char, BackgroundTile> {
		['S'] = new(0x1ED, 0, true, PictureFlip.None), ['P'] = new(0x1EE, 0, true, PictureFlip.None), ['A'] = new(0x1EF, 0, true, PictureFlip.None), ['C'] = new(0x1F7, 0, true, PictureFlip.None), ['E'] = new(0x1F8, 0, true, PictureFlip.None), ['O'] = new(0x1F9, 0, true, PictureFlip.None), ['L'] = new(0x1FA, 0, true, PictureFlip.None), ['N'] = new(0x1FB, 0, true, PictureFlip.None), ['Y'] = new(0x1B9, 0, true, PictureFlip.None),
	};
	/// <summary>
	/// Builds a tile from a character-sheet grid cell, using the same 0, true and no-flip settings
	/// as the Latin glyphs.
	/// </summary>
	static BackgroundTile Caption(int row, int column) => new(CharacterSheetGrid.Cell(row, column), 0, true, PictureFlip.None);
}
