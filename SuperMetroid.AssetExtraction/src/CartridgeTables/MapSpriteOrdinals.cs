using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Bundled Map sprite command addresses for its 26 exact-order cartridge pointers.</summary>
[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MapSpriteOrdinals")]
internal static partial class MapSpriteOrdinals
{
	/// <summary>Maps each exact table entry to its cartridge-owned native spritemap address.</summary>
	internal static readonly NativeWordIdentities<MapSpriteId> Spritemaps =
		new(
			new Dictionary<MapSpriteId, ushort>
			{
				[MapSpriteId.ArrowRight] = 0x0004,
				[MapSpriteId.ArrowLeft] = 0x0005,
				[MapSpriteId.ArrowUp] = 0x0006,
				[MapSpriteId.ArrowDown] = 0x0007,
				[MapSpriteId.MarkerBoss] = 0x0009,
				[MapSpriteId.StationEnergy] = 0x000A,
				[MapSpriteId.StationMissile] = 0x000B,
				[MapSpriteId.StationMap] = 0x004E,
				[MapSpriteId.MarkerDefeatedBoss] = 0x0062,
				[MapSpriteId.MarkerGunship] = 0x0063,
				[MapSpriteId.IndicatorBacking] = 0x0012,
				[MapSpriteId.IndicatorSmall] = 0x005F,
				[MapSpriteId.IndicatorMiddle] = 0x0060,
				[MapSpriteId.IndicatorLarge] = 0x0061,
				[MapSpriteId.ElevatorCrateria] = 0x0059,
				[MapSpriteId.ElevatorBrinstar] = 0x005A,
				[MapSpriteId.ElevatorNorfair] = 0x005B,
				[MapSpriteId.ElevatorWreckedShip] = 0x005C,
				[MapSpriteId.ElevatorMaridia] = 0x005D,
				[MapSpriteId.WorldTitle] = 0x0038,
				[MapSpriteId.WorldCrateria] = 0x0039,
				[MapSpriteId.WorldBrinstar] = 0x003A,
				[MapSpriteId.WorldNorfair] = 0x003B,
				[MapSpriteId.WorldWreckedShip] = 0x003C,
				[MapSpriteId.WorldMaridia] = 0x003D,
				[MapSpriteId.WorldTourian] = 0x003E
			});
}
