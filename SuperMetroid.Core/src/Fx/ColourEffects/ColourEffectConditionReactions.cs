namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// Holds one reaction for each kind of <see cref="ColourEffectCondition"/>.
/// </summary>
public sealed partial record ColourEffectConditionReactions<TContext>(
    Action<ColourEffectCondition.WatchesNothing, TContext> WatchesNothing,
    Action<ColourEffectCondition.RestartsWhileSamusIsHigh, TContext> RestartsWhileSamusIsHigh,
    Action<ColourEffectCondition.EndsWhenTorizoDies, TContext> EndsWhenTorizoDies,
    Action<ColourEffectCondition.EndsWhenAreaMiniBossDies, TContext> EndsWhenAreaMiniBossDies,
    Action<ColourEffectCondition.BurnsSamusInHeat, TContext> BurnsSamusInHeat
) : IStateGraphNode;
