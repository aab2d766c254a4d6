/*
 * Collects state-graph descriptions for types. Begin gates each type. Node records a name with
 * write, create and visit delegates and an optional packed schema. Enum records enums, optionally
 * as flags. The generic methods without arguments register collection and wrapper shapes by their
 * type arguments. Method records a named delegate factory, and Catalog records members under a
 * name.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core;

public interface IStateGraphRegistry
{
    /// <summary>
    /// Generated registration returns at once when this yields false, skipping naming and recursion
    /// into related types.
    /// </summary>
    bool Begin(Type type);
    void Name(Type type, StateGraphName name);
    /// <summary>
    /// Generated registrations pass the restore-order writer, a constructor that takes a reader,
    /// and the child visitor.
    /// </summary>
    void Node<T>(StateGraphName name, Action<IStateGraphWriter, T> write, Func<IStateGraphReader, T> create, Action<T, IStateGraphVisitor> visit, string? packedSchema = null);
    void Enum<TEnum>(StateGraphName name, bool flags = false) where TEnum : struct, Enum;
    void Array<T>();
    void Grid<T>();
    void ReadOnlyMemory<T>();
    void List<T>();
    void Queue<T>();
    void HashSet<T>();
    void Dictionary<TKey, TValue>();
    void ConcurrentDictionary<TKey, TValue>();
    void ImmutableArray<T>();
    void ImmutableDictionary<TKey, TValue>();
    void ImmutableHashSet<T>();
    void FrozenDictionary<TKey, TValue>();
    void FrozenSet<T>();
    void ReadOnlyCollection<T>();
    void Unheld<T>() where T : class;
    void Comparer<T>();
    void Lazy<T>();
    void KeyValuePair<TKey, TValue>();
    void Sequence<T>();
    void Map<TKey, TValue>();
    void Set<T>();
    void Method<TDelegate>(string name, Func<object, TDelegate> create) where TDelegate : Delegate;
    void Catalog(Type catalog, StateGraphName type, params IReadOnlyList<StateGraphCatalogMember> members);
}
