namespace SuperMetroid.Core.Areas.Ceres;

using SuperMetroid.Core.Fx;

/// <summary>Frame-render projection of the dissipating ash haze.</summary>
public readonly partial record struct CeresHazeRenderSnapshot(CeresHazeTint Tint, CeresHazeStrength Strength)
{
	/// <summary>Captures the player-visible haze state, or absence of haze when none is active.</summary>
	public static CeresHazeRenderSnapshot? Capture(CeresHazeState? haze)
		=> haze is null ? null : new(haze.Tint, haze.Strength);
}
