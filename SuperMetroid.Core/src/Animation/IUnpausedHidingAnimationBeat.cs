/*
 * An animation beat whose Match picks the unpaused or hidden case, threading play by reference.
 */
namespace SuperMetroid.Core.Animation;

interface IUnpausedHidingAnimationBeat<TFrame, TEvent> : IAnimationBeat<TFrame, TEvent> where TFrame : struct
{
	TResult Match<TPlay, TResult>(UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases, ref TPlay play);
}
