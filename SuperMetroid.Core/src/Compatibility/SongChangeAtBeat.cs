namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A change of track that waits for the player's beat before it is played. A newer change that comes
/// in the meantime takes the place of the one waiting.
/// </summary>
/// <typeparam name="TChange">The change of track a pending track change names.</typeparam>
public sealed partial class SongChangeAtBeat<TChange> : IStateGraphNode
    where TChange : class
{
    /// <summary>
    /// The change of track still waiting for the player to land on the beat, or none when nothing is
    /// held back.
    /// </summary>
    public TChange? Waiting { get; private set; }

    /// <summary>Holds a change of track back, replacing any change already waiting.</summary>
    internal void Hold(TChange change)
    {
        // Overwrites without checking, so only the latest change waits for the beat; a null change
        // is refused rather than used to clear.
        Waiting = Ensure.NotNull(change, nameof(change));
    }

    /// <summary>Stops holding a change back.</summary>
    internal void Forget()
    {
        Waiting = null;
    }

    /// <summary>
    /// Hands back the waiting change of track and stops holding it.
    /// </summary>
    /// <returns>The waiting change, or none when nothing was waiting.</returns>
    internal TChange? Take()
    {
        TChange? change = Waiting;
        // Cleared on taking, so a second Take before another Hold returns null and each change is
        // handed out once.
        Waiting = null;
        return change;
    }
}
