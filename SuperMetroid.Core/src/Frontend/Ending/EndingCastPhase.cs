/*
 * Names a credits phase and runs its step delegate on the credits state, returning the delegate's
 * result.
 */
namespace SuperMetroid.Core.Frontend.Ending;

internal partial class EndingCastPhase : EndingCreditsPhase, IStateGraphNode
{
	private readonly Func<EndingCreditsState, bool> _step;

	internal EndingCastPhase(string name, Func<EndingCreditsState, bool> step) : base(name)
		=> _step = step;

	internal bool Step(EndingCreditsState ending) => _step(ending);
}
