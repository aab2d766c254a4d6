using System.Collections;

namespace SuperMetroid.Utilities.CIL;

/// <summary>
/// A fixed list that enumerates its items in the order it was given them, every time.
/// </summary>
internal sealed class DeterministicList<T>(IEnumerable<T> items) : IReadOnlyList<T>
{
	private readonly T[] items = [.. items];

	public T this[int index] => items[index];

	public int Count => items.Length;

	public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
