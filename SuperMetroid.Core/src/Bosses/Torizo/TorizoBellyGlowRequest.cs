using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Request Torizo's belly glow effect.</summary>
/// <param name="Glow">Which effect to run.</param>
/// <param name="Torizo">The lit statue (the host as <see cref="ILitTorizo"/>).</param>
public sealed partial record TorizoBellyGlowRequest(TorizoBellyGlow Glow, ILitTorizo Torizo) : EnemyPassEvent;
