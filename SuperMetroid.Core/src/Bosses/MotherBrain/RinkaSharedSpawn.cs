namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A Rinka's own spawn point and the spawn point it holds at the moment, if any.
/// </summary>
public sealed partial class RinkaSharedSpawn : IStateGraphNode
{
    internal RinkaSharedSpawn(RinkaSpawnPoint start)
    {
        SpawnPoint = start;
    }

    public RinkaSpawnPoint SpawnPoint { get; internal set; }

    /// <summary>
    /// Starts as null; the constructor sets only the Rinka's own point.
    /// </summary>
    public RinkaSpawnPoint? HeldSpawnPoint { get; internal set; }
}
