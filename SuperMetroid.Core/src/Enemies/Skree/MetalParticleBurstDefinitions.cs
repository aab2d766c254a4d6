/*
 * Holds fixed-point tuning constants for a metal particle burst (a side offset, two starting
 * velocities and a gravity step) and a registration hook that names this class in a state graph
 * registry and then registers the velocity type its fields use.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skree;

internal static partial class MetalParticleBurstDefinitions
{
	internal const int SideOffset = 6;

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// Registration stops here when Begin returns false, so neither the name nor the velocity
		// type is registered on that call.
		if (!__registry.Begin(typeof(MetalParticleBurstDefinitions)))
		{
			return;
		}

		__registry.Name(
			typeof(MetalParticleBurstDefinitions),
			new StateGraphName("SuperMetroid.Core.Enemies.Skree.MetalParticleBurstDefinitions", []));
		// The velocity fields are PixelVelocity<RoomPixels>, so that type is registered along with
		// this class.
		PixelVelocity<RoomPixels>.__StateRegister(__registry);
	}

	/// <summary>
	/// Components are 5/4 = 1.25 and -769/256, just past -3 pixels.
	/// </summary>
	internal static readonly PixelVelocity<RoomPixels> OuterRightVelocity =
		new(
			SignedEightEight.FromPixelFraction(5, 4),
			SignedEightEight.FromPixelFraction(-3 * 256 - 1, 256));

	/// <summary>
	/// The second component is -1025/256, just past -4 pixels.
	/// </summary>
	internal static readonly PixelVelocity<RoomPixels> InnerRightVelocity =
		new(
			SignedEightEight.FromPixelFraction(3, 8),
			SignedEightEight.FromPixelFraction(-4 * 256 - 1, 256));
	/// <summary>
	/// 5/16 = 0.3125 pixel.
	/// </summary>
	internal static readonly SignedEightEight Gravity =
		SignedEightEight.FromPixelFraction(5, 16);
}
