/*
 * Defines the fixed set of cues the statue block animation can fire, each a named function run
 * against an ITourianStatueCueTarget that may return a continuation for the animation. Cues made
 * through Effect perform an action on the target and return null. The three made directly,
 * MayAlreadyBeGrey, MayBeReleased and MayWaitItsTurn, pass back whatever continuation the target
 * returns, which is how the target can steer the animation. ToString gives the cue's name.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Areas.Tourian;

internal sealed partial class TourianStatueBlockCue : IStateGraphNode
{
    /// <summary>
    /// Returns the continuation for the animation, or null when the cue only acts on the target.
    /// </summary>
    private readonly Func<ITourianStatueCueTarget, AnimationContinuation<TourianStatueBlockSegment>?> _run;
    private readonly string _name;

    /// <summary>
    /// Private, so the static properties below are the only instances.
    /// </summary>
    private TourianStatueBlockCue(string name, Func<ITourianStatueCueTarget, AnimationContinuation<TourianStatueBlockSegment>?> run)
    {
        _name = name;
        _run = run;
    }

    /// <summary>
    /// Adapts a plain action to the cue shape by running it and then returning null.
    /// </summary>
    private static TourianStatueBlockCue Effect(string name, Action<ITourianStatueCueTarget> effect)
    {
        return new TourianStatueBlockCue(name, target =>
        {
            effect(target);
            return null;
        });
    }

    /// <summary>
    /// The target goes through Ensure.NotNull before the cue's function sees it.
    /// </summary>
    internal AnimationContinuation<TourianStatueBlockSegment>? Run(ITourianStatueCueTarget target)
    {
        return _run(Ensure.NotNull(target));
    }

    public override string ToString() => _name;

    internal static TourianStatueBlockCue MarkAnimating { get; } =
        Effect("MarkAnimating", target => target.MarkAnimating());

    /// <summary>
    /// Built with new rather than Effect so the continuation from the target reaches Run's caller.
    /// </summary>
    internal static TourianStatueBlockCue MayAlreadyBeGrey { get; } =
        new("MayAlreadyBeGrey", target => target.MayAlreadyBeGrey());

    internal static TourianStatueBlockCue MayBeReleased { get; } =
        new("MayBeReleased", target => target.MayBeReleased());

    internal static TourianStatueBlockCue ClearAnimating { get; } =
        Effect("ClearAnimating", target => target.ClearAnimating());

    internal static TourianStatueBlockCue MayWaitItsTurn { get; } =
        new("MayWaitItsTurn", target => target.MayWaitItsTurn());

    internal static TourianStatueBlockCue ClaimRelease { get; } =
        Effect("ClaimRelease", target => target.ClaimRelease());

    internal static TourianStatueBlockCue BlackOutEyes { get; } =
        Effect("BlackOutEyes", target => target.BlackOutEyes());

    internal static TourianStatueBlockCue SpawnEyeGlow { get; } =
        Effect("SpawnEyeGlow", target => target.SpawnEyeGlow());

    internal static TourianStatueBlockCue SpawnSoul { get; } =
        Effect("SpawnSoul", target => target.SpawnSoul());

    /// <summary>
    /// The cue name differs from the target method it calls: this one runs StartGreyOut.
    /// </summary>
    internal static TourianStatueBlockCue SpawnGreyColourEffect { get; } =
        Effect("SpawnGreyColourEffect", target => target.StartGreyOut());

    internal static TourianStatueBlockCue SetGreyEvent { get; } =
        Effect("SetGreyEvent", target => target.SetGreyEvent());

    internal static TourianStatueBlockCue FinishRelease { get; } =
        Effect("FinishRelease", target => target.FinishRelease());

    internal static TourianStatueBlockCue TurnGrey { get; } =
        Effect("TurnGrey", target => target.TurnGrey());
}
