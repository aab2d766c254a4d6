using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.NewCode.State;

namespace SuperMetroid.Core.Enemies;

/// <summary>Reactive glow flash started this pass.</summary>
[StateGraphType]
public sealed partial record EnemyGlowStarted(EnemyGlowStart Glow) : EnemyPassEvent;
