/*
 * Holds the mutable state of one Sbug: the action it dispatches on, the countdown for timed
 * forward runs and its facing animation playback.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Sbug
{
	public sealed partial class SbugEnemyState : IStateGraphNode
	{
		/// <summary>
		/// Starts ended; only ActivateMoveForwardThenWait arms it.
		/// </summary>
		public UpdateCountdown MovementTimer { get; internal set; } = UpdateCountdown.Ended();

		internal SbugEnemyState(SbugAction action)
		{
			Action = action;
		}

		public SbugAction Action { get; internal set; }

		internal AnimationPlayback<CompassDirection> Playback { get; set; }
	}
}
