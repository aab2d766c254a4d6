/*
 * Wraps the events from one enemy pass and answers queries by event type or by a single event,
 * using LINQ over the list.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.World;

public readonly partial record struct EnemyFrameResult(IReadOnlyList<EnemyPassEvent> Events) : IStateGraphNode
{
    public bool Has<TEvent>() where TEvent : EnemyPassEvent => Events.OfType<TEvent>().Any();

    public IEnumerable<TEvent> All<TEvent>() where TEvent : EnemyPassEvent => Events.OfType<TEvent>();

    public bool Reports(EnemyPassEvent passEvent) => Events.Contains(passEvent);
}
