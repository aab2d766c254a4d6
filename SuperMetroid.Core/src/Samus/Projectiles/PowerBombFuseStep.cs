namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Advances the explosive stage's fuse: the bomb sits on the spot where Samus dropped it
/// until the fuse runs out, spawns its blast, and is deleted the update after.
/// </summary>
[StateGraph]
public readonly partial record struct PowerBombFuseStep(int UpdatesLeft, bool FastAnimation,
    bool SpawnExplosion, bool DeleteProjectile)
{
    /// <summary>
    /// Whether the projectile reacts to the boundary this update: the fuse has run out and no
    /// explosion is being spawned.
    /// </summary>
    public bool BoundaryReacts => UpdatesLeft == 0 && !SpawnExplosion;
}

/// <summary>
/// One step of the ovals: the radius drawn this update, and the state that shows the next.
/// </summary>
/// <remarks>
/// The radius table and its cursor always travel together; an oval never exists
/// without the table, and advancing past the last is impossible by construction.
/// </remarks>
[StateGraph]
internal readonly partial record struct PowerBombOvalPlay
{
    [StateGraph]
    private readonly IReadOnlyList<int> _radii;
    /// <summary>
    /// Index of the oval shown this update; Starting and AfterShowing keep it within 0..Count-1.
    /// </summary>
    private readonly int _next;

    private PowerBombOvalPlay(IReadOnlyList<int> radii, int next)
    {
        _radii = radii;
        _next = next;
    }

    public static PowerBombOvalPlay Starting(IReadOnlyList<int> radii)
    {
        // An empty table is refused because Radius reads index 0 as soon as the stage starts.
        if (Ensure.NotNull(radii, nameof(radii)).Count == 0)
            throw new ArgumentException("A Power Bomb oval stage shows at least one oval.", nameof(radii));

        return new PowerBombOvalPlay(radii, 0);
    }

    /// <summary>
    /// Never out of range: the table is non-empty and AfterShowing returns null instead of stepping
    /// past the last index.
    /// </summary>
    public int Radius => _radii[_next];

    /// <summary>
    /// The state that shows the next oval, or null when this oval is the last and the stage
    /// ends.
    /// </summary>
    public PowerBombOvalPlay? AfterShowing =>
        _next + 1 >= _radii.Count ? null : new PowerBombOvalPlay(_radii, _next + 1);
}
