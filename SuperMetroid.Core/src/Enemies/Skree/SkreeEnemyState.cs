/*
 * Holds one Skree's mutable state: its current action, its animation playback, and a burrow
 * countdown that starts ended until a dive meets the floor.
 */
namespace SuperMetroid.Core.Enemies.Skree;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rendering;

public sealed partial class SkreeEnemyState : IStateGraphNode
{
	public UpdateCountdown BurrowTimer { get; internal set; } = UpdateCountdown.Ended();

	internal SkreeEnemyState(SkreeAction action)
	{
		this.Action = action;
	}

	internal Animation.AnimationPlayback<SkreeMetareeSegment> Playback { get; set; }

	public SkreeAction Action { get; internal set; }
}
