/*
 * Defines six shared step records, each a 4-pixel move paired with a run condition and a dust
 * flag, so callers reuse these instances rather than building steps.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal static partial class CrocomireStepDefinitions
{
	/// <summary>
	/// Advances negate this to move by -4, and step-backs and back-offs use +4, so changing it
	/// changes all six steps.
	/// </summary>
	private const int StepPixels = 4;

	internal static CrocomireStep Advance { get; } = new()
	{
		HorizontalPixels = -StepPixels,
		Condition = CrocomireStepCondition.UnlessHitPending,
		RaisesFootDust = false
	};

	internal static CrocomireStep AdvanceRaisingDust { get; } = new()
	{
		HorizontalPixels = -StepPixels,
		Condition = CrocomireStepCondition.UnlessHitPending,
		RaisesFootDust = true
	};

	/// <summary>
	/// Step-backs run WhileOnScreen, back-offs run Always, and advances run UnlessHitPending, and
	/// each comes with and without dust.
	/// </summary>
	internal static CrocomireStep StepBack { get; } = new()
	{
		HorizontalPixels = StepPixels,
		Condition = CrocomireStepCondition.WhileOnScreen,
		RaisesFootDust = false
	};

	internal static CrocomireStep StepBackRaisingDust { get; } = new()
	{
		HorizontalPixels = StepPixels,
		Condition = CrocomireStepCondition.WhileOnScreen,
		RaisesFootDust = true
	};

	internal static CrocomireStep BackOff { get; } = new()
	{
		HorizontalPixels = StepPixels,
		Condition = CrocomireStepCondition.Always,
		RaisesFootDust = false
	};

	internal static CrocomireStep BackOffRaisingDust { get; } = new()
	{
		HorizontalPixels = StepPixels,
		Condition = CrocomireStepCondition.Always,
		RaisesFootDust = true
	};
}
