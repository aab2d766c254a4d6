namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// Orientation state for one Noobtube shard.
/// </summary>
internal sealed partial class NoobTubeShardMirroring : IStateGraphNode
{
    /// <summary>
    /// Whether the shard shows its mirrored frame.
    /// </summary>
    internal bool ShowsMirroredFrame { get; set; }
}
