/*
 * Pairs a read-only list with a checked index and derives neighbouring steps from it, each one a
 * new value over the same list.
 */
namespace SuperMetroid.Core;


// A place in a list, with the places around it, either along the list or around it as a cycle.
public readonly partial record struct ListStep<T> : IStateGraphNode
{
    readonly IReadOnlyList<T> _list;

    ListStep(IReadOnlyList<T> list, int place)
    {
        _list = list;
        Place = place;
    }

    internal int Place { get; }

    public T Entry => _list[Place];
    public ListStep<T>? Following => Place + 1 < _list.Count ? new ListStep<T>(_list, Place + 1) : null;
    /// <summary>
    /// At the last place this returns the same step, so repeated advancing comes to rest there.
    /// </summary>
    public ListStep<T> FollowingToRest => Place + 1 < _list.Count ? new(_list, Place + 1) : this;
    public ListStep<T> NextInCycle => new(_list, (Place + 1) % _list.Count);
    /// <summary>
    /// From place 0 this wraps to Count - 1; for example, with three entries, place 0 goes to place
    /// 2.
    /// </summary>
    public ListStep<T> PreviousInCycle => new(_list, (Place == 0 ? _list.Count : Place) - 1);

    public static ListStep<T> FirstOf(IReadOnlyList<T> list) => At(list, 0);

    public static ListStep<T> At(IReadOnlyList<T> list, int place) => new(Ensure.NotNull(list, nameof(list)), Ensure.BetweenInclusive(0, list.Count - 1, place, nameof(place)));

    public override string ToString() => $"{Entry} (place {Place} of {_list.Count})";
}
