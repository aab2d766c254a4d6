/*
 * Callbacks for Tourian statue block cues. The three May methods return an optional continuation
 * into a TourianStatueBlockSegment; the rest return nothing.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Areas.Tourian;

interface ITourianStatueCueTarget
{
	void MarkAnimating();
	AnimationContinuation<TourianStatueBlockSegment>? MayAlreadyBeGrey();
	AnimationContinuation<TourianStatueBlockSegment>? MayBeReleased();
	void ClearAnimating();
	AnimationContinuation<TourianStatueBlockSegment>? MayWaitItsTurn();
	void ClaimRelease();
	void BlackOutEyes();
	void SpawnEyeGlow();

	void SpawnSoul();
	void StartGreyOut();
	void SetGreyEvent();
	void FinishRelease();

	void TurnGrey();
}
