using SuperMetroid.Core.Assets;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// Ceres' two haze colours: one while Ridley lives and one after he dies.
/// </summary>
[StateGraph("SuperMetroid.Core.Fx.Artwork.CeresHazeTints")]
public sealed partial record CeresHazeTints(
	[property: StateGraphArgument] RgbColor WhileRidleyLives,
	[property: StateGraphArgument] RgbColor AfterRidleyDies)
{
	/// <summary>
	/// Only the two named tints map to colours; any other value, such as an unnamed cast integer,
	/// throws instead of picking one.
	/// </summary>
	internal RgbColor For(CeresHazeTint tint) => tint switch
	{
		CeresHazeTint.WhileRidleyLives => WhileRidleyLives,
		CeresHazeTint.AfterRidleyDies => AfterRidleyDies,
		// The tint pick has exactly two outcomes; an exhaustive switch alone
		// would need the not-a-case bucket too.
		_ => throw new InvalidOperationException($"Undefined {nameof(CeresHazeTint)} {tint}."),
	};
}
