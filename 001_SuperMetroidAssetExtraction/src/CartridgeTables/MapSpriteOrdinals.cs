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
				[MapSpriteId.Helmet] = 0x0004,
				[MapSpriteId.MetroidHead] = 0x0005,
				[MapSpriteId.Skree] = 0x0006,
				[MapSpriteId.BabyMetroid] = 0x0007,
				[MapSpriteId.WarriorHead] = 0x0009,
				[MapSpriteId.BabySheep] = 0x000A,
				[MapSpriteId.BabyMoss] = 0x000B,
				[MapSpriteId.Core] = 0x004E,
				[MapSpriteId.GreenPirate] = 0x0062,
				[MapSpriteId.YapPirate] = 0x0063,
				[MapSpriteId.WarriorShip] = 0x0012,
				[MapSpriteId.Mushroom] = 0x005F,
				[MapSpriteId.MushroomSpecial] = 0x0060,
				[MapSpriteId.MushroomCap] = 0x0061,
				[MapSpriteId.Warrior] = 0x0059,
				[MapSpriteId.WarriorFrame] = 0x005A,
				[MapSpriteId.WarriorFrame2] = 0x005B,
				[MapSpriteId.WarriorFrame3] = 0x005C,
				[MapSpriteId.WarriorFrame4] = 0x005D,
				[MapSpriteId.Robot] = 0x0038,
				[MapSpriteId.SleepingMother] = 0x0039,
				[MapSpriteId.Bull] = 0x003A,
				[MapSpriteId.ShipBox] = 0x003B,
				[MapSpriteId.ShipNoseLight] = 0x003C,
				[MapSpriteId.TableLight] = 0x003D,
				[MapSpriteId.ParticleOrbit] = 0x003E
			});
}
