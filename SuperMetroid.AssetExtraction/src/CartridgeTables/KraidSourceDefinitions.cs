namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Identifies every ROM source the Kraid translation may read or patch.</summary>
[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.KraidSourceDefinitions")]
internal static partial class KraidSourceDefinitions
{
	/// <summary>Initial targeted palette override list.</summary>
	internal const int InitialTargetColors = 0xA7AAA6;

	/// <summary>Kraid palette banks and sprite source blocks share this bank-aligned base.</summary>
	internal const int CodeBank = 0xA70000;

	internal const int UpperBodyTilemap = 0xB9FA38;

	internal const int LowerBodyTilemap = 0xB9FE3E;

	/// <summary>Room 0xDF7C stores the two-row decoder offset but copies sixteen full rows.</summary>
	internal const int RoomBackgroundTiles = 0xA7A716;

	/// <summary>
	/// 0x200 is 512 bytes, the full sixteen-row copy rather than the two rows the stored offset
	/// implies. That gives 32 bytes per row.
	/// </summary>
	internal const ushort RoomBackgroundTileBytes = 0x200;
}
