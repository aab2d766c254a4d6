/*
 * Extension methods that run LINQ-style queries directly over a ReadOnlySpan by walking it with
 * foreach. Each method checks its delegate with Ensure.NotNull before touching the span. The
 * registry records only the class name, since a static class has no instances to write.
 */
namespace SuperMetroid.Core;

public static partial class ReadOnlySpanQueries
{
    /// <summary>
    /// Stops at the first match, and an empty span gives false.
    /// </summary>
    public static bool Any<T>(this ReadOnlySpan<T> span, Func<T, bool> predicate)
    {
        Ensure.NotNull(predicate, nameof(predicate));

        foreach (var item in span)
        {
            if (predicate(item))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Stops at the first element that fails, and an empty span gives true.
    /// </summary>
    public static bool All<T>(this ReadOnlySpan<T> span, Func<T, bool> predicate)
    {
        Ensure.NotNull(predicate, nameof(predicate));

        foreach (var item in span)
        {
            if (!predicate(item))
            {
                return false;
            }
        }

        return true;
    }

    public static int Count<T>(this ReadOnlySpan<T> span, Func<T, bool> predicate)
    {
        Ensure.NotNull(predicate, nameof(predicate));
        var count = 0;

        foreach (var item in span)
        {
            if (predicate(item))
            {
                count++;
            }
        }

        return count;
    }

    public static int Sum<T>(this ReadOnlySpan<T> span, Func<T, int> selector)
    {
        Ensure.NotNull(selector, nameof(selector));
        var total = 0;

        foreach (var item in span)
        {
            // checked makes an int overflow throw OverflowException instead of wrapping, so
            // int.MaxValue plus 1 fails rather than turning negative.
            total = checked(total + selector(item));
        }

        return total;
    }

    public static Dictionary<TKey, TValue> ToDictionary<T, TKey, TValue>(
        this ReadOnlySpan<T> span,
        Func<T, TKey> keySelector,
        Func<T, TValue> valueSelector)
    {
        return span.ToDictionary(keySelector, valueSelector, null);
    }

    public static Dictionary<TKey, TValue> ToDictionary<T, TKey, TValue>(
        this ReadOnlySpan<T> span,
        Func<T, TKey> keySelector,
        Func<T, TValue> valueSelector,
        IEqualityComparer<TKey>? comparer)
    {
        Ensure.NotNull(keySelector, nameof(keySelector));
        Ensure.NotNull(valueSelector, nameof(valueSelector));
        // The dictionary is presized to span.Length. A null comparer falls back to the key type's
        // default equality, and Add throws ArgumentException on a duplicate key.
        var dictionary = new Dictionary<TKey, TValue>(span.Length, comparer);

        foreach (var item in span)
        {
            dictionary.Add(keySelector(item), valueSelector(item));
        }

        return dictionary;
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ReadOnlySpanQueries))) { return; }

        __registry.Name(typeof(ReadOnlySpanQueries), new StateGraphName("SuperMetroid.Core.ReadOnlySpanQueries"));
    }
}
