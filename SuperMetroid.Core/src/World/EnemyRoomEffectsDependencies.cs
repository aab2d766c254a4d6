/*
 * Bundles the escape timer and shared game state that EnemyRoomEffects copies into its fields.
 * Both are required when the record is initialised.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.World;

internal sealed partial record EnemyRoomEffectsDependencies : IStateGraphNode
{
    required public EscapeTimer EscapeTimer { get; init; }

    required public SharedGameState System { get; init; }
}
