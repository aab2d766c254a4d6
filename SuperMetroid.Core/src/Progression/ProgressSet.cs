namespace SuperMetroid.Core.Progression;

/// <summary>
/// A set of members of <typeparamref name="T"/>: every member has either
/// happened or not, and members can be added or cleared one at a time.
/// </summary>
/// <remarks>
/// The set holds the members that have happened. The kind decides the order
/// <see cref="Members"/> lists them in, and members the kind does not name
/// are refused.
/// </remarks>
public sealed partial class ProgressSet<T> : IStateGraphNode
{
    /// <summary>
    /// The allowed members, each once; its order is the order Members reports.
    /// </summary>
    private readonly IReadOnlyList<T> _kind;
    private readonly List<T> _happened = [];

    /// <exception cref="ArgumentException">The kind lists a member twice.</exception>
    public ProgressSet(IReadOnlyList<T> kind)
    {
        _kind = Ensure.NotNull(kind);
        var seen = new HashSet<T>(kind.Count);
        // A repeat would make Members and AddAll report that member twice.
        foreach (var member in kind)
        {
            if (!seen.Add(member))
            {
                throw new ArgumentException($"{member} is listed twice.", nameof(kind));
            }
        }
    }

    /// <summary>Whether the member has happened.</summary>
    public bool Contains(T member) => _happened.Contains(Member(member));

    /// <summary>Makes the member happen; a member already there is left alone.</summary>
    public void Add(T member)
    {
        // Contains refuses an unknown member; adding without it would store repeats, and Remove
        // takes out only the first.
        if (!Contains(member))
        {
            _happened.Add(member);
        }
    }

    /// <summary>Makes the member not have happened.</summary>
    public void Remove(T member) => _happened.Remove(Member(member));

    /// <summary>
    /// Makes the member happen, or makes it not have happened, picking between
    /// the two by <paramref name="happened"/>.
    /// </summary>
    public void Set(T member, bool happened)
    {
        if (happened) Add(member);
        else Remove(member);
    }

    /// <summary>Makes every member happen.</summary>
    public void AddAll()
    {
        // Clearing first keeps each member stored once.
        _happened.Clear();
        _happened.AddRange(_kind);
    }

    /// <summary>The members that have happened, in the order the kind lists them.</summary>
    public IEnumerable<T> Members => _kind.Where(_happened.Contains);

    /// <summary>
    /// Makes this set hold the same members as another: anything it had that
    /// the other does not is cleared, so what this set says afterwards names
    /// exactly what the other names. A set of another member kind cannot stand
    /// for this one.
    /// </summary>
    public void CopyFrom(ProgressSet<T> source)
    {
        Ensure.NotNull(source);
        // Checked before clearing, so a refused source leaves this set unchanged.
        RequireSameKind(source);
        _happened.Clear();
        _happened.AddRange(source._happened);
    }

    /// <summary>A copy, holding the same members, that nothing done to it reaches this one through.</summary>
    public ProgressSet<T> Copy()
    {
        // The copy shares the kind list, so SameKind passes by reference; only the happened list
        // is new.
        var copy = new ProgressSet<T>(_kind);
        copy.CopyFrom(this);
        return copy;
    }

    /// <summary>
    /// Takes the decided members off the flags - the ones on go in as happened,
    /// the ones off are taken out, the rest left as they are. Every member on
    /// has to be decided.
    /// </summary>
    /// <exception cref="ArgumentException">The overwrite turns a flag on that it does not decide.</exception>
    public void Overwrite(DecidedFlags<T> overwrite)
    {
        Ensure.NotNull(overwrite);
        // Every flag on is checked before any is applied.
        foreach (var member in overwrite.Set)
        {
            if (!overwrite.Decided.Contains(member))
            {
                throw new ArgumentException($"The overwrite turns on {member}, which it does not decide.", nameof(overwrite));
            }
        }
        // Decided {A, B} with set {A} adds A, removes B and leaves C as it was.
        foreach (var member in overwrite.Decided)
        {
            Set(member, overwrite.Set.Contains(member));
        }
    }

    private T Member(T member)
    {
        if (!_kind.Contains(member))
        {
            throw new ArgumentOutOfRangeException(nameof(member), member, $"{member} is not a {typeof(T).Name} of this set.");
        }
        return member;
    }

    /// <summary>
    /// Equal lists in another order count as another kind.
    /// </summary>
    private bool SameKind(ProgressSet<T> other) =>
        ReferenceEquals(other._kind, _kind) || other._kind.SequenceEqual(_kind);

    private void RequireSameKind(ProgressSet<T> other)
    {
        if (!SameKind(other))
        {
            throw new ArgumentException("A set of another " + typeof(T).Name + " kind cannot stand for this one.", nameof(other));
        }
    }
}
