using System.Collections;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// A sequence walked in the order its source gives, each walk reading the source afresh.
/// </summary>
internal sealed class Stateful<T>(IEnumerable<T> items) : IEnumerable<T>
{
    private readonly IEnumerable<T> _items = Ensure.NotNull(items);

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
