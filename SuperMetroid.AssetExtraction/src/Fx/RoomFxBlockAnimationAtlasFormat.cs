/*
 * The tile offsets chain together: 89 plus 8 treadmill tiles gives 97, plus 96 statue tiles gives
 * 193, plus 9 spore tiles gives 202, plus 24 spike tiles gives 226, and 226 tiles at 16 bytes each
 * is 3616 bytes.
 */
namespace SuperMetroid.AssetExtraction.Fx
{
	public static partial class RoomFxBlockAnimationAtlasFormat
	{
		public const int SimpleEffectTileCount = 89;
		public const int TreadmillFrameCount = 4;
		public const int StatueFirstTile = 97;
		public const int StatueTileCount = 96;
		internal const int SporesFirstTile = 193;
		public const int SporesTileCount = 9;
		public const int SpikesFirstTile = 202;
		public const int SpikeTileCount = 24;
		public const int TileCount = 226;
		public const int TotalByteCount = 3616;
	}
}
