namespace SuperMetroid.Core.Animation;

sealed partial record UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult>(PlayCase<AnimationBeat<TFrame, TEvent>.Unpaused, TPlay, TResult> Unpaused, PlayCase<AnimationHiddenBeat<TFrame, TEvent>, TPlay, TResult> Hidden) : IStateGraphNode where TFrame : struct;
