/*
 * Decides whether Ridley's body and its tail and wings show during a hurt flash, using a shared
 * draw phase and the hurt countdown.
 */
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>RidleyDraw 8C99's hurt flash pattern.</summary>
[StateGraph]
public readonly partial record struct RidleyHurtFlashShowing(
	bool Body,
	bool TailAndWings)
{
	/// <summary>
	/// The tail and wings check the count one update after the body does, and they need more than
	/// one update left on the countdown.
	/// </summary>
	internal static RidleyHurtFlashShowing Of(
		UpdateCountdown hurtFlash,
		int bodyUpdateCount) =>
		new(
			hurtFlash.IsRunning &&
				EnemyDrawPhaseDefinitions.HurtFlashShown.IsInSecondHalfAt(bodyUpdateCount),
			hurtFlash.UpdatesLeft > 1 &&
				EnemyDrawPhaseDefinitions.HurtFlashShown.IsInSecondHalfAt(
					bodyUpdateCount + 1));
}
