/*
 * One Crocomire step: its horizontal pixel shift, the condition it runs under, and whether it
 * raises foot dust.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

internal sealed partial record CrocomireStep
{
	public required int HorizontalPixels { get; init; }

	public required CrocomireStepCondition Condition { get; init; }

	public required bool RaisesFootDust { get; init; }
}
