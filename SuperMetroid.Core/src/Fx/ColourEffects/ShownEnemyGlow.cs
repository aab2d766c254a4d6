using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// An enemy's palette displayed right now: its <b>own</b> glow at its
/// <b>current</b> fade <see cref="Frame"/>.
/// </summary>
[StateGraph("SuperMetroid.Core.Fx.ColourEffects.ShownEnemyGlow")]
internal readonly partial record struct ShownEnemyGlow(
	[property: StateGraphArgument] IGlowingEnemy Enemy,
	[property: StateGraphArgument] ColourEffectFrame Frame);
