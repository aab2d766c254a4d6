/*
 * Holds the Crocomire encounter state a tongue belongs to, checked with Ensure.NotNull at
 * construction and fixed afterward.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Crocomire;

public sealed partial class CrocomireTongueState
{
	internal CrocomireTongueState(CrocomireEnemyState crocomire)
	{
		Crocomire = Ensure.NotNull(crocomire, nameof(crocomire));
	}

	public CrocomireEnemyState Crocomire { get; }
}
