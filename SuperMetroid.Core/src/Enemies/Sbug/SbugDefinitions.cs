/*
 * Holds the frame-counter alternation that RunSbugZigZag uses to pick the zigzag leg.
 */
namespace SuperMetroid.Core.Enemies.Sbug
{
	internal static partial class SbugDefinitions
	{
		internal static readonly UpdateAlternation ZigZagSecondLeg = new UpdateAlternation(16);
	}
}
