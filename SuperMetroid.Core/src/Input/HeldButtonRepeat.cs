/*
 * Tracks whether the same set of held buttons stays unchanged from one update to the next, leaving
 * out any just pressed this update; once that set has lasted through the delay, Repeating reports
 * it, otherwise zero.
 */
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.Core.Input;

///<summary>Instance-owned repeat availability for an exact held button combination.</summary>
public sealed partial class HeldButtonRepeat : IStateGraphNode
{
	public void Update(int repeatDelay, ControllerButton buttonsDown, ControllerButton newlyPressed)
	{
	    AtLeastZero(repeatDelay,"repeatDelay");
	    var held=buttonsDown & ~newlyPressed;
	    bool continued=held==PreviousHeld;
	    PreviousHeld=held;
	    // A changed held set drops the countdown, so the delay starts over; a new countdown is
	    // stepped in the same update that creates it.
	    if(continued){RepeatWait??=UpdateCountdown.Lasting(repeatDelay+1);RepeatWait.Step();}else RepeatWait=null;
	    var wait=RepeatWait;
	    Repeating=wait!=null&&wait.IsOver?held:0;
	}
	internal ControllerButton PreviousHeld{get;private set;}
	internal UpdateCountdown?RepeatWait{get;set;}
	public ControllerButton Repeating{get;internal set;}
}
