namespace SuperMetroid.Core.Compatibility;

// What a removed enemy leaves behind once it has stopped being part of the room: the enemy itself, and whether it left
// by being killed rather than deleted.
public sealed partial class RemovedEnemyLeftovers<TEnemy> : IStateGraphNode
    where TEnemy : class
{
    // The removed enemy itself, when it was deleted.
    private TEnemy? _deleted;
    // Whether the enemy left by being killed rather than deleted.
    private bool _leftByKill;
    // The record created for a kill, reused rather than created anew for every check.
    private object? _clearedRecord;

    /// <summary>
    /// Deleting forgets any earlier kill and its record, so only the latest removal counts.
    /// </summary>
    internal void Deleted(TEnemy enemy)
    {
        _deleted = Ensure.NotNull(enemy);
        _leftByKill = false;
        _clearedRecord = null;
    }

    /// <summary>
    /// Killing drops the deleted enemy, so Found then returns only the held one.
    /// </summary>
    internal void Killed()
    {
        _deleted = null;
        _leftByKill = true;
        _clearedRecord = null;
    }

    // The held enemy if there is one, otherwise the deleted one.
    internal TEnemy? Found(TEnemy? held) => held ?? _deleted;

    /// <summary>
    /// Gives null while an enemy is held or none was killed. The same record returns until another
    /// removal; a request for a different type replaces it.
    /// </summary>
    internal TRecord? ClearedByKill<TRecord>(bool held)
        where TRecord : class, new()
    {
        if (held || !_leftByKill)
            return null;
        if (_clearedRecord is TRecord cleared)
            return cleared;
        var record = new TRecord();
        _clearedRecord = record;
        return record;
    }
}
