using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Animation;

interface IAnimationBeat<TFrame, TEvent> where TFrame : struct
{
	///<summary>What should be shown now, for a shown beat that must draw something; null when the beat draws nothing this update.</summary>
	TFrame? ShownFrame { get; }
}

interface IHidingAnimationBeat<TFrame, TEvent> : IAnimationBeat<TFrame, TEvent> where TFrame : struct
{
	TResult Match<TPlay, TResult>(HidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases, ref TPlay play);
}

/// <summary>
/// ref TPlay lets a case change the caller's play state directly; TCase is contravariant and
/// TResult covariant.
/// </summary>
delegate TResult PlayCase<in TCase, TPlay, out TResult>(TCase played, ref TPlay play);
