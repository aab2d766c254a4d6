using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies;

/// <summary>The result of one enemy pass: the events it published. The enemy publishes through
/// <see cref="Publish" />, which takes a full <see cref="EnemyPassEvent" />.</summary>
internal sealed partial class EnemyPassEvents : IStateGraphNode {
    /// <summary>
    /// Begin replaces this list instead of clearing it, so a Published reference taken earlier
    /// keeps the events of its own pass.
    /// </summary>
    private List<EnemyPassEvent> _published = new();

    internal IReadOnlyList<EnemyPassEvent> Published => _published;

    // Starts a new pass with an empty list of published events.
    internal void Begin() => _published = new List<EnemyPassEvent>();

    internal void Publish(EnemyPassEvent passEvent) => _published.Add(Ensure.NotNull(passEvent, nameof(passEvent)));
}
