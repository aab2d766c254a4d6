using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// Pairs a <see cref="EnemyFrameId"/> with its name.
/// </summary>
internal readonly partial record struct EnemyFrameName(EnemyFrameId Frame, string Name) : IStateGraphNode
{
    /// <summary>
    /// Explicit implementation makes Describe callable only through an IStateGraphNode reference.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);
}
