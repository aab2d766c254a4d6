namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>References behaviors whose exact timing is declared in bundled data.</summary>
[global::SuperMetroid.Core.StateGraph(Kind = "SuperMetroid.AssetExtraction.CartridgeTables.MenuAnimationSourceDefinitions")]
internal static partial class MenuAnimationSourceDefinitions
{
	/// <summary>Unique Pause missile-animation timings.</summary>
	internal const int MissileFrameDurations = 0x82BAAA;

	/// <summary>Shared eight-frame helmet-spin timings.</summary>
	internal const int HelmetFrameDuration = 0x819DF4;
}
