namespace SuperMetroid.Core.Enemies.SpacePirates;

[StateGraph]
internal sealed partial record NinjaSpacePirateCueCases<TContext, TResult>(
    Func<NinjaSpacePirateCue.PlaySound, TContext, TResult> PlaySound,
    Func<NinjaSpacePirateCue.SetShading, TContext, TResult> SetShading,
    Func<NinjaSpacePirateCue.ThrowClaw, TContext, TResult> ThrowClaw,
    Func<NinjaSpacePirateCue.Begin, TContext, TResult> Begin,
    Func<NinjaSpacePirateCue.BeginHeading, TContext, TResult> BeginHeading,
    Func<NinjaSpacePirateCue.Signal, TContext, TResult> Signal) : IStateGraphNode;
