namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// Orientation state for one Noobtube shard.
/// </summary>
internal sealed class NoobTubeShardMirroring : IStateGraphNode
{
    /// <summary>
    /// Whether the shard shows its mirrored frame.
    /// </summary>
    internal bool ShowsMirroredFrame { get; set; }
}
