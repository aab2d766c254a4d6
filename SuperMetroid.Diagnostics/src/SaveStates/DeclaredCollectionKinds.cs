namespace SuperMetroid.Diagnostics.SaveStates;

using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Collections.ObjectModel;

/// <summary>
/// The declared-collection catalogs: a member declared as a sequence, map or set of some
/// element type may hold any of the framework collections below, and the catalog registers the
/// kind of the one a runtime value turns out to be.
/// </summary>
internal sealed partial class StateGraphTypes
{
    /// <summary>Marks the compiler's own read-only lists, which name no definition of their own.</summary>
    private sealed class CompilerListKind
    {
    }

    /// <summary>The kinds a declared sequence of <typeparamref name="T" /> may hold.</summary>
    private sealed class SequenceKinds<T>(StateGraphTypes types) : IDeclaredCollectionKinds
    {
        public bool Register(Type kind)
        {
            if (kind == typeof(Array)) types.Array<T>();
            else if (kind == typeof(List<>)) types.List<T>();
            else if (kind == typeof(Queue<>)) types.Queue<T>();
            else if (kind == typeof(Stack<>)) types.Put(new StackStateType<T>(types));
            else if (kind == typeof(ReadOnlyCollection<>)) types.ReadOnlyCollection<T>();
            else if (kind == typeof(ImmutableArray<>)) types.ImmutableArray<T>();
            else if (kind == typeof(CompilerListKind)) types.CompilerList<T>();
            else return false;
            return true;
        }

        public void RegisterAll()
        {
            foreach (Type kind in new[]
                {
                    typeof(Array), typeof(List<>), typeof(Queue<>), typeof(Stack<>), typeof(ReadOnlyCollection<>),
                    typeof(ImmutableArray<>), typeof(CompilerListKind),
                })
            {
                this.Register(kind);
            }
        }
    }

    /// <summary>The kinds a declared map from <typeparamref name="TKey" /> to <typeparamref name="TValue" /> may hold.</summary>
    private sealed class MapKinds<TKey, TValue>(StateGraphTypes types) : IDeclaredCollectionKinds
        where TKey : notnull
    {
        public bool Register(Type kind)
        {
            if (kind == typeof(Dictionary<,>)) types.Dictionary<TKey, TValue>();
            else if (kind == typeof(ConcurrentDictionary<,>)) types.ConcurrentDictionary<TKey, TValue>();
            else if (kind == typeof(ImmutableDictionary<,>)) types.ImmutableDictionary<TKey, TValue>();
            else if (kind == typeof(FrozenDictionary<,>)) types.FrozenDictionary<TKey, TValue>();
            else return false;
            return true;
        }

        public void RegisterAll()
        {
            foreach (Type kind in new[]
                {
                    typeof(Dictionary<,>), typeof(ConcurrentDictionary<,>), typeof(ImmutableDictionary<,>),
                    typeof(FrozenDictionary<,>),
                })
            {
                this.Register(kind);
            }
        }
    }

    /// <summary>The kinds a declared set of <typeparamref name="T" /> may hold.</summary>
    private sealed class SetKinds<T>(StateGraphTypes types) : IDeclaredCollectionKinds
    {
        public bool Register(Type kind)
        {
            if (kind == typeof(HashSet<>)) types.HashSet<T>();
            else if (kind == typeof(ImmutableHashSet<>)) types.ImmutableHashSet<T>();
            else if (kind == typeof(FrozenSet<>)) types.FrozenSet<T>();
            else return false;
            return true;
        }

        public void RegisterAll()
        {
            foreach (Type kind in new[] { typeof(HashSet<>), typeof(ImmutableHashSet<>), typeof(FrozenSet<>) })
            {
                this.Register(kind);
            }
        }
    }
}
