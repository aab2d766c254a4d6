using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Ridley's one-step 12-pixel fights against its room's $0398 liquid state.</summary>
internal static partial class RidleyLiquidDefinitions
{
	///<summary>Silent battle target expressed as flood level 6, in room pixels.</summary>
	public const int BattleHeight = 440;

	///<summary>$21.8 rises at $8B07's spacing (32 frames per 12-pixel step).</summary>
	public static SignedEightEight RiseVelocity { get; } =
		SignedEightEight.FromPixelFraction(-3, 8);

	///<summary>Type 1 draining velocity ($4000); the reload countdown is one frame per step.</summary>
	public const int DrainDelay = 1;

	///<summary>Silent initial-drain target expressed as flood level 5, in room pixels.</summary>
	public const int DrainedHeight = 528;

	///<summary>$40.0 falls at zero $0398 acceleration.</summary>
	public static SignedEightEight DrainVelocity { get; } =
		SignedEightEight.FromPixelFraction(1, 4);

	///<summary>Rise_liquid_now's original $21.8 speed and 32-frame step countdown.</summary>
	public const int RiseDelay = 32;
}
