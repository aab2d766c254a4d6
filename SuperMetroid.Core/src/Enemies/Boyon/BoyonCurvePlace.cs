namespace SuperMetroid.Core.Enemies.Boyon;

/// <summary>
/// Where one Boyon stands along its bounce curve at this instant.
///
/// The curve's entries are one step apart, so its place is exactly an entry index. Index 0 is the
/// curve's TOP.
///
/// Going past the top is a state of its own rather than a negative index.
/// </summary>
public readonly partial record struct BoyonCurvePlace : IComparable<BoyonCurvePlace>
{
    private readonly int entry;

    internal BoyonCurvePlace(int entry)
    {
        IsPastTheTop = false;
        this.entry = Ensure.AtLeastZero(entry, nameof(entry));
    }

    /// <summary>
    /// default leaves entry at 0 and the past-the-top flag false, so Top is entry 0 and equals
    /// default(BoyonCurvePlace).
    /// </summary>
    public static BoyonCurvePlace Top { get; } = default;

    /// <summary>True once the Boyon is higher than its curve's top. In that place it has no entry.</summary>
    public bool IsPastTheTop { get; private init; }

    public int EntryFromTop => IsPastTheTop
        ? throw new InvalidOperationException("A Boyon past the top of its arc stands at no entry of its bounce curve.")
        : entry;

    /// <summary>
    /// Dropping from past the top lands on Top, entry 0; stepping below int.MaxValue throws
    /// OverflowException.
    /// </summary>
    public BoyonCurvePlace Lower => IsPastTheTop
        ? Top
        : new BoyonCurvePlace(checked(entry + 1));

    /// <summary>
    /// Only entry 0 rises to past the top; rising again from there throws.
    /// </summary>
    public BoyonCurvePlace Higher => IsPastTheTop
        ? throw new InvalidOperationException("A Boyon past the top of its arc rises no further.")
        : entry == 0
            ? PastTheTop
            : new BoyonCurvePlace(entry - 1);

    /// <summary>
    /// Order runs from high to low: past the top sorts before Top, which sorts before entry 3, and
    /// two past-the-top places compare equal.
    /// </summary>
    public int CompareTo(BoyonCurvePlace other)
        => (IsPastTheTop || other.IsPastTheTop)
            ? other.IsPastTheTop.CompareTo(IsPastTheTop)
            : entry.CompareTo(other.entry);

    public static bool operator <(BoyonCurvePlace left, BoyonCurvePlace right) => left.CompareTo(right) < 0;
    public static bool operator >(BoyonCurvePlace left, BoyonCurvePlace right) => left.CompareTo(right) > 0;

    /// <summary>
    /// The generated record printout would read EntryFromTop, which throws when past the top, so
    /// the entry is printed only when it has meaning.
    /// </summary>
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        builder.Append("IsPastTheTop = ").Append(IsPastTheTop);
        if (!IsPastTheTop)
        {
            builder.Append(", EntryFromTop = ").Append(entry);
        }
        return true;
    }

    /// <summary>
    /// Its entry stays 0, so only the flag tells it apart from Top.
    /// </summary>
    private static BoyonCurvePlace PastTheTop { get; } = new() { IsPastTheTop = true };
}
