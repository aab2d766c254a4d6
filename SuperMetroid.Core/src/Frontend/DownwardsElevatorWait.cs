/*
 * Times the downwards-elevator handoff: Begin starts a 48-update countdown and sets Waiting, which
 * CountFrame clears once the countdown has ended.
 */
namespace SuperMetroid.Core.Frontend;

sealed partial class DownwardsElevatorWait : IStateGraphNode
{
	UpdateCountdown delay = UpdateCountdown.Ended();

	internal bool Waiting { get; private set; }

	internal void Begin()
	{
		delay = UpdateCountdown.For(48);
		Waiting = true;
	}

	internal bool CountFrame()
	{
		if (delay.IsRunning)
		{
			delay.Count();
			return false;
		}
		Waiting = false;
		return true;
	}
}
