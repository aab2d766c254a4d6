/*
 * Timing for the flyaway white wash: hold length and fade step cadence.
 */
namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingFlyawayFadeDefinitions
{
  public const int WhiteHoldFrames = 192;
  public const int FirstStepUpdate = 1;
  public const int UpdatesPerStep = 8;
}
