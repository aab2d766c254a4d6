/*
 * Integer tuning values for the Ceres Ridley fight, covering hit count, update delays, Samus
 * energy and hurt-flash values.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class CeresRidleyFightDefinitions
{
	internal const int HitsToDriveOff = 100;

	internal const int RevealDelayUpdates = 513;

	internal const int RoarHoldUpdates = 253;

	internal const int SamusLowEnergy = 30;

	internal const int HurtFlash = 13;
	internal const int HurtFlashKeepingPhase = 14;
}
