/*
 * Fixed sizes, first-tile offsets and baby pose page tables for the title floor's graphics, held
 * as constants and lookups with no logic of their own.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

internal static partial class TitleFloorTileDefinitions
{
	internal const int FloorFirstTile = 0;
	internal const int BabyFirstTile = 224;
	public const int BabyCharacterByteCount = 1024;
	public const int FloorCharacterByteCount = 16 * 1024;
	public const int FloorMapByteCount = 4 * 0x400;
	/// <summary>
	/// 0x100 - 0x01 is 255.
	/// </summary>
	public const int FloorInitialMapByte = 0x100 - 0x01;
	public const int BabyCharacterPageByteCount = 256;
	public const int BabyPageCount = 3;
	internal const int BabyTileCount = 4;
	public static IReadOnlyList<TitleBabyPose> BabyPoses { get; } =
		[
			TitleBabyPose.Closed,
			TitleBabyPose.Middle,
			TitleBabyPose.Open,
		];
	/// <summary>
	/// Each pose in BabyPoses has its own page, 0 to 2, so BabyPageCount matches the pose count.
	/// </summary>
	public static IReadOnlyDictionary<TitleBabyPose, int> BabyPages { get; } = new Dictionary<TitleBabyPose, int>
	{
		[TitleBabyPose.Closed] = 0,
		[TitleBabyPose.Middle] = 1,
		[TitleBabyPose.Open] = 2,
	};
}
