namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>The length of a shutter's rest, in updates.</summary>
public readonly partial record struct ShutterRest : IStateGraphNode
{
    /// <summary>A rest that never completes.</summary>
    public static ShutterRest Permanent { get; } = new();

    /// <summary>
    /// Null means permanent, so default(ShutterRest) equals Permanent under value equality.
    /// </summary>
    private readonly int? _updates;

    /// <summary>True when this rest never completes.</summary>
    public bool IsPermanent => _updates is null;

    private ShutterRest(int? updates) => _updates = updates;

    /// <summary>Creates a rest of a nonnegative number of updates.</summary>
    /// <param name="updates">The length of the rest in updates.</param>
    /// <returns>The requested rest.</returns>
    public static ShutterRest For(int updates)
    {
        // Zero is accepted and gives a finite rest, distinct from Permanent.
        if (updates < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(updates), updates, "A shutter rest cannot be negative.");
        }

        return new ShutterRest(updates);
    }

    /// <summary>Gets the finite length of this rest when one exists.</summary>
    /// <param name="updates">The rest length in updates.</param>
    /// <returns>Whether this rest has a finite length.</returns>
    public bool TryGetUpdates(out int updates)
    {
        // For a permanent rest the 0 is not a length; callers must check the return value.
        updates = _updates ?? 0;
        return _updates is not null;
    }
}
