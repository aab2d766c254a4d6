/*
 * Base state for a Magdollite part; only derived types in this assembly can create one.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

public abstract partial class MagdollitePartState
{
	public int OriginY { get; internal set; }

	private protected MagdollitePartState()
	{
	}
}
