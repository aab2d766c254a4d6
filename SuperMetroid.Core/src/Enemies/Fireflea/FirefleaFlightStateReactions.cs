namespace SuperMetroid.Core.Enemies.Fireflea;

public sealed partial record FirefleaFlightStateReactions<TContext>(
    Action<BobbingFirefleaState, TContext> BobbingFirefleaState,
    Action<CirclingFirefleaState, TContext> CirclingFirefleaState);
