namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Exposes the two pointer tables one shared Pause text program reads.</summary>
/// <param name="Places">Twenty contiguous name-table performance words arranged as ten two-word places.</param>
/// <param name="Labels">Twenty-seven PC pointers ordered Samus MISC, then Beam, Energy, Reserve, and Missile.</param>
[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.PauseEquipmentLabelTables")]
internal readonly partial record struct PauseEquipmentLabelTables(int Places, int Labels);
