namespace SuperMetroid.Core.Fx;

/// <summary>
/// Standing-water classifier for one room. Carries tide plus surface/background modulation flags.
/// </summary>
public sealed partial record RoomWater(
	LiquidTide Tide,
	bool SurfaceDrift,
	bool BackgroundWave,
	bool IgnoresSurfaceUntilEnabled) : RoomLiquid(Tide)
{
	/// <summary>
	/// Builds the exact live-enabled layer from a save-style authored record.
	/// </summary>
	/// <returns>
	/// Equal copy with surface interaction enabled.
	/// </returns>
	internal RoomWater WithSurfaceEnabled()
	{
		// The record 'with' copy keeps Tide and both modulation flags; if the flag is already
		// false, the result equals this.
		return this with { IgnoresSurfaceUntilEnabled = false };
	}
}
