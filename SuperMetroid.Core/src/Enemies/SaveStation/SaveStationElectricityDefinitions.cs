using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SaveStation;

/// <summary>Save station electricity constants: where the band sits from its trigger and how it sweeps.</summary>
internal static partial class SaveStationElectricityDefinitions
{
	/// <summary>
	/// The band's position from its trigger, counted in room blocks rather than pixels.
	/// </summary>
	internal static Offset16<RoomBlocks> BlocksFromTrigger { get; } = new(1, -2);
	/// <summary>
	/// These values match the literals in SaveStationElectricityAnimations.Cycle, which does not
	/// read them, so both must change together.
	/// </summary>
	internal const int SweepStartPixelsBelow = -32;
	internal const int SweepStepPixels = 8;
	internal const int SweepPlaces = 8;
}
