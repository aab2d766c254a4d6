/*
 * Extension methods on ReadOnlySpan that match First and Select followed by ToArray, using plain
 * loops.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

internal static partial class ImportSpanQueries
{
    internal static T First<T>(this ReadOnlySpan<T> span, Func<T, bool> predicate)
    {
        Ensure.NotNull(predicate, nameof(predicate));
        foreach (T item in span)
        {
            if (predicate(item))
            {
                return item;
            }
        }
        // Reached when no element matches, including when the span is empty.
        throw new InvalidOperationException("Sequence contains no matching element");
    }

    internal static TResult[] SelectToArray<T, TResult>(
        this ReadOnlySpan<T> span, Func<T, TResult> selector)
    {
        Ensure.NotNull(selector, nameof(selector));
        // The output has the same length as the input, so an empty span gives an empty array.
        TResult[] result = new TResult[span.Length];
        for (int index = 0; index < span.Length; index++)
        {
            result[index] = selector(span[index]);
        }
        return result;
    }
}
