namespace SuperMetroid.Core.Frontend.Ending;

using SuperMetroid.Core.Compatibility;

/// <summary>
/// Time structure for ending work that remains frame-stepped rather than tick-stepped.
/// </summary>
internal static partial class EndingCadenceDefinitions
{
	/// <summary>Fade steps sustained for each rendered update in the 32-step compatibility phase.</summary>
	internal const int FastFadeUpdatesPerStep = 2;

	/// <summary>Updates before the first Special Thanks fade step.</summary>
	internal const int PostCreditsFadeFirstWait = 1;

	/// <summary>Updates between successive Special Thanks fade steps.</summary>
	internal const int PostCreditsFadeStepDelay = 3;

	/// <summary>Upstream colour-channel ladder length.</summary>
	internal const int RewardColourFadeSteps = 32;

	/// <summary>Frames spent on each reward colour-ladder step.</summary>
	internal const int RewardColourUpdatesPerStep = 4;

	/// <summary>Secondary-entity screen-buffer crossfade step width.</summary>
	internal const int ExplosionCrossfadeUpdatesPerStep = 2;

	/// <summary>Special Thanks explosion-flash step cadence.</summary>
	internal const int PostCreditsFlashUpdatesPerStep = 1;

	/// <summary>Initial wait before a Special Thanks explosion flashes.</summary>
	internal const int PostCreditsFlashFirstStepUpdate = 1;

	/// <summary>Atmosphere-floor sprite-area copy cadence on floors 1, 3, 5, and 7.</summary>
	internal static readonly UpdateCadence AtmosphereFloorTurn = new(period: 2, phase: 1);

	/// <summary>Compatibility cadence used by ending planet asset operations.</summary>
	internal static readonly UpdateCadence PlanetTurn = new(period: 4, phase: 0);
}
