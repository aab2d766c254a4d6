namespace SuperMetroid.Core.Compatibility;

/// <summary>A beam's charging sound waits out the update in which the trigger was let go, then follows silence to be pressed again. Cancelling abandons the resumption without retracting anyone's acknowledgement.</summary>
[StateGraph]
public sealed partial class ChargingSoundResumption : IStateGraphNode
{
	internal bool IsArmed { get; set; }

	internal void Arm() => IsArmed = true;

	internal void Cancel() => IsArmed = false;

	/// <summary>True once, so the sound is resumed once no matter how many updates pass between presses.</summary>
	internal bool Take()
	{
		// Reads the flag and then clears it, so later calls return false until Arm runs again.
		bool isArmed = IsArmed;
		IsArmed = false;
		return isArmed;
	}
}
