using System.Collections.Immutable;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Identifies original PC locations feeding the completion map contract.</summary>
[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions")]
internal static partial class MapSourceDefinitions
{
	/// <summary>Exact Pause-menu map graphics, palettes, and object frames.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions+Menu")]
	internal static partial class Menu
	{
		internal const int Background = 0x8EDC00;

		/// <summary>The map layer contains 32 x 32 16-bit tile entries.</summary>
		internal const int TilemapBytes = 32 * 32 * 2;

		internal const int ForegroundCharacters = 0x8E8000;

		internal const int BackgroundCharacters = 0x8ED600;

		/// <summary>
		/// Starts exactly at Background + TilemapBytes (0x8EDC00 + 0x800), so the colors follow the
		/// map layer with no gap.
		/// </summary>
		internal const int Colors = 0x8EE400;

		internal const int TilemapTextBank = 0x810000;

		internal const int ObjectBank = 0x820000;

		internal const int SpritemapPointers = 0x82C569;

		internal const int ObjectCharacters = 0xB6C000;
	}

	/// <summary>Exact file-select dots, room frame, string graphics, and scroll arrows.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions+FileSelectMap")]
	internal static partial class FileSelectMap
	{
		internal const int AreaForeground = 0x81B71A;

		/// <summary>
		/// Starts 0x800 bytes after AreaForeground, which is one 32 x 32 tilemap of two-byte
		/// entries later.
		/// </summary>
		internal const int AreaBackgrounds = 0x81BF1A;

		internal const int ActivePaletteOffsets = 0x81A4CE;

		/// <summary>
		/// The active offsets, inactive offsets and palette programs each start 0x0C bytes apart,
		/// so each table holds six words.
		/// </summary>
		internal const int InactivePaletteOffsets = 0x81A4DA;

		internal const int PalettePrograms = 0x81A4E6;

		internal const int PaletteColors = 0x81A40E;

		internal const int LabelSpritemaps = 0x82C749;

		internal const int LabelPositions = 0x81AA1C;

		internal const int RoomFrame = 0xB6E000;

		internal const int RoomFrameFooter = 0x81B14B;

		internal const int RoomFrameHeaderWords = 800;

		internal const int RoomFrameFooterWords = 160;

		internal const ushort RoomFrameBlank = 0x2801;

		internal const int AreaLabelPointers = 0x82965F;

		internal const int RoomLabelWords = 12;

		/// <summary>
		/// Only bit 12 (0x1000) is clear in this mask. An AND with it drops that bit and keeps the
		/// rest of each label word.
		/// </summary>
		internal const ushort RoomLabelMask = 0xEFFF;

		internal const int ScrollArrows = 0x81AF32;

		/// <summary>
		/// Arrow record n starts at ScrollArrows + 10n, so record 2 is at 0x81AF46.
		/// </summary>
		internal const int ScrollArrowRecordBytes = 10;
	}

	/// <summary>Map programs read room tilemaps and area-compressed station bits at these banks.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions+AreaMaps")]
	internal static partial class AreaMaps
	{
		/// <summary>
		/// Pointer n is at 0x82964A + 3n. Seven such pointers end exactly at AreaLabelPointers,
		/// 0x82965F.
		/// </summary>
		internal const int TilemapPointers = 0x82964A;

		/// <summary>Three-byte PC pointers are written beside an equal-length 64 x 32 tile array.</summary>
		internal const int TilemapPointerBytes = 3;

		internal const int StationRevealMaskPointers = 0x829717;

		internal const int StationRevealMaskBank = 0x820000;

		/// <summary>
		/// This is 4096 bytes per area, twice the pause layer's 2048.
		/// </summary>
		internal const int TilemapBytes = 64 * 32 * 2;

		/// <summary>Each value supplies one bit for fifteen stations; the last bit is padding.</summary>
		internal const int StationRevealMaskBytes = 256;
	}

	/// <summary>Potential selected-room landmarks fall only under original item/event bits.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions+Landmarks")]
	internal static partial class Landmarks
	{
		internal const int BossLists = 0x82C7CB;

		/// <summary>Boss slots 3, 4, and 5 are unused entries followed by the fixed terminator.</summary>
		internal const ushort UnusedBossSlot = 0xFFFE;

		/// <summary>
		/// The boss, missile, energy and map-station lists start 0x10 bytes apart, so each of these
		/// tables spans 16 bytes.
		/// </summary>
		internal const int MissileLists = 0x82C7DB;

		internal const int EnergyLists = 0x82C7EB;

		internal const int MapStationLists = 0x82C7FB;

		internal const int ElevatorLists = 0x82C74D;

		/// <summary>Major boss rewards occupy bit values 1, 2, and 4.</summary>
		internal static readonly ImmutableArray<DefeatedBosses> BossSlotFlags =
			[DefeatedBosses.AreaBoss, DefeatedBosses.AreaMiniBoss, DefeatedBosses.AreaTorizo];
	}

	/// <summary>Exact menu-wide indexed palette and color-addition programs.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions+Animation")]
	internal static partial class Animation
	{
		internal const int SpritePrograms = 0x82C0E8;

		internal const int SpriteBases = 0x82C1E4;

		internal const int PaletteTiming = 0x82C10C;

		/// <summary>
		/// Timing entry n starts at PaletteTiming + 3n, so entry 4 is at 0x82C118.
		/// </summary>
		internal const int PaletteTimingStride = 3;

		internal const int PaletteColors = 0x82A987;
	}

	/// <summary>Comparison icon maps and constant Pause map color overrides.</summary>
	[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions+Artwork")]
	internal static partial class Artwork
	{
		internal const int PauseColors = 0xB6F000;

		internal const int CopyColorCount = 5;

		internal const int CopyRecordBytes = sizeof(short) * 2;

		/// <summary>
		/// At four bytes per record, 0x4000 records cover 0x10000 bytes, one full bank.
		/// </summary>
		internal const int MaximumCopyRecords = 0x4000;

		internal const int MapCharacters = 0xB68000;

		internal const int PauseInterfaceCharacters = 0xB6A000;

		internal const int HudCharacters = 0x9AB200;
	}
}
