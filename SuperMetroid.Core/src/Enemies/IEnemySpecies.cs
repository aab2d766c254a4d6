namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A species taking part in a room's enemy frames. Each frame begins with every species, before any
/// enemy runs; a species with nothing to do at that point keeps the empty default.
/// </summary>
internal interface IEnemySpecies
{
    void BeginEnemyFrame(RoomEnemyFrame frame)
    {
    }
}
