namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>
///The two-cycle body/tail carry at 8C85 and 8C95.  Nonzero hurt code builds four
///frames; hurt-zero updates remove four until body visibility expires at zero.
///</summary>
[StateGraph]
public sealed partial class RidleyHurtCarryLag
{
	///<summary>Simple-four tail lag currently held.</summary>
	public int Built { get; private set; }

	///<summary>RidleyDraw 8C99's surviving tail/wing flash half.</summary>
	[StateGraphIgnore]
	internal bool IsFull =>
		Built is >= 8;

	///<summary>A nonzero-hurt update may build, otherwise 8C85 removes the simple four.</summary>
	internal void RecoverOnOrdinaryUpdate()
	{
		// Floors at zero: 6 falls to 2, then to 0.
		Built = int.Max(0, Built - 4);
	}

	internal void BuildOnHurtUpdate()
	{
		// Adds one per hurt update, capped at 8, so IsFull needs eight hurt updates from zero.
		Built = int.Min(8, Built + 1);
	}
}
