/*
 * Gives the byte offset of each region in a fixed 246-byte progression storage slice.
 */
namespace SuperMetroid.AssetExtraction.Samus;
using Core;

/// <summary>Ships the fixed progression storage layout.</summary>
[StateGraph]
internal static partial class ProgressionSliceLayout
{
	internal const int EventsOffset = 0;
	internal const int BossBitsOffset = 8;
	internal const int RoomChozoBitsOffset = 16;
	internal const int CollectedItemBitsOffset = 80;
	internal const int OpenedDoorBitsOffset = 144;
	/// <summary>
	/// The regions are contiguous: padding fills 208 to 215, which is eight bytes, so used save
	/// stations begin at 216.
	/// </summary>
	internal const int PaddingOffset = 208;
	internal const int PaddingByteCount = 8;
	internal const int UsedSaveStationsOffset = 216;
	internal const int MapStationsOffset = 232;
	internal const int LoadingGameStateOffset = 244;
	/// <summary>
	/// Two bytes past LoadingGameStateOffset, so loading game state is the last region.
	/// </summary>
	internal const int ByteCount = 246;
}
