using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core;

/// <summary>
/// The argument checks every part makes: each returns the value it checked, so a check can stand
/// where the value is used, and throws an argument exception naming the argument when it fails.
/// </summary>
public static partial class Ensure
{
    /// <summary>
    /// A plain static method, so a file with <c>using static SuperMetroid.Core.Ensure</c> can call
    /// <c>NotNull(x)</c>; <see cref="EnsureExtensions.NotNull"/> gives the <c>x.NotNull()</c> form.
    /// </summary>
    public static T NotNull<T>([NotNull] T? value, [CallerArgumentExpression(nameof(value))] string? name = null) =>
        value ?? throw new ArgumentNullException(name);

    public static T AtLeastZero<T>(T value, [CallerArgumentExpression(nameof(value))] string? name = null)
        where T : INumber<T> =>
        T.IsNegative(value) ? throw new ArgumentOutOfRangeException(name, value, "Must be zero or more.") : value;

    public static T BetweenInclusive<T>(T minimum, T maximum, T value, [CallerArgumentExpression(nameof(value))] string? name = null)
        where T : IComparable<T> =>
        value.CompareTo(minimum) < 0 || value.CompareTo(maximum) > 0
            ? throw new ArgumentOutOfRangeException(name, value, $"Must be from {minimum} to {maximum}.")
            : value;

    public static T[] LengthEqual<T>(T[] values, int length, [CallerArgumentExpression(nameof(values))] string? name = null)
    {
        LengthEqual(new ReadOnlySpan<T>(NotNull(values, name)), length, name);
        return values;
    }

    public static ImmutableArray<T> LengthEqual<T>(ImmutableArray<T> values, int length, [CallerArgumentExpression(nameof(values))] string? name = null)
    {
        LengthEqual(values.AsSpan(), length, name);
        return values;
    }

    public static Span<T> LengthEqual<T>(Span<T> values, int length, [CallerArgumentExpression(nameof(values))] string? name = null)
    {
        LengthEqual((ReadOnlySpan<T>)values, length, name);
        return values;
    }

    public static ReadOnlySpan<T> LengthEqual<T>(ReadOnlySpan<T> values, int length, [CallerArgumentExpression(nameof(values))] string? name = null) =>
        values.Length == length ? values : throw new ArgumentException($"Holds {values.Length} values, not {length}.", name);

    /// <summary>The array itself, once it holds <paramref name="count"/> values.</summary>
    public static ImmutableArray<T> Count<T>(ref ImmutableArray<T> values, int count, [CallerArgumentExpression(nameof(values))] string? name = null)
    {
        if (values.IsDefault)
            throw new ArgumentNullException(name);
        return LengthEqual(values, count, name);
    }

    public static T Element<T>(IReadOnlyList<T> values, int index, [CallerArgumentExpression(nameof(index))] string? name = null) =>
        index >= 0 && index < NotNull(values).Count
            ? values[index]
            : throw new ArgumentOutOfRangeException(name, index, $"Must be from 0 to {values.Count - 1}.");

    /// <summary>The value listed under <paramref name="key"/>; a key that isn't listed is an argument error.</summary>
    public static TValue Listed<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> table, TKey key, [CallerArgumentExpression(nameof(key))] string? name = null) =>
        NotNull(table).TryGetValue(key, out TValue? value)
            ? value
            : throw new ArgumentOutOfRangeException(name, key, "Not listed.");

    public static TValue Listed<TKey, TValue>(this IdentityTable<TKey, TValue> table, TKey key, [CallerArgumentExpression(nameof(key))] string? name = null)
        where TKey : struct, Enum =>
        Enum.IsDefined(key) ? NotNull(table)[key] : throw new ArgumentOutOfRangeException(name, key, "Not listed.");

    /// <summary>
    /// The list itself, once it holds every member of <typeparamref name="T"/> exactly once.
    /// </summary>
    public static IReadOnlyList<T> EveryMemberOnce<T>(IReadOnlyList<T> members, [CallerArgumentExpression(nameof(members))] string? name = null)
        where T : struct, Enum
    {
        HashSet<T> listed = [];
        foreach (T member in NotNull(members, name))
        {
            if (!Enum.IsDefined(member))
                throw new ArgumentException($"Lists {member}, which is no {typeof(T).Name} member.", name);
            if (!listed.Add(member))
                throw new ArgumentException($"Lists {typeof(T).Name}.{member} twice.", name);
        }
        T[] missing = Enum.GetValues<T>().Where(member => !listed.Contains(member)).Distinct().ToArray();
        if (missing.Length != 0)
            throw new ArgumentException($"Leaves out the {typeof(T).Name} members {string.Join(", ", missing)}.", name);
        return members;
    }
}
