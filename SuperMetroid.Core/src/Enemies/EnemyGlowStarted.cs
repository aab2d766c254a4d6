using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Enemies;

/// <summary>Reactive glow flash started this pass.</summary>
[StateGraph]
public sealed partial record EnemyGlowStarted(EnemyGlowStart Glow) : EnemyPassEvent;
