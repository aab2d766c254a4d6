namespace SuperMetroid.Diagnostics.SaveStates;

// The comparer a writer names must recreate a hash table the way the original
// placed its entries. A comparer that is not the runtime's own default is that
// object, and it round-trips as such; the default is the default the rebuilt
// table uses without being named.
internal static class HashEntries
{
    /// <summary>
    /// Null stands for the default comparer. The reader passes that null back to the collection,
    /// which then picks the same default.
    /// </summary>
    internal static object? Saved<T>(IEqualityComparer<T> comparer)
    {
        return ReferenceEquals(comparer, EqualityComparer<T>.Default) ? null : comparer;
    }

    internal static InvalidDataException Duplicate(string collection, object key)
    {
        // Two saved keys can collide here when equality in this process differs from equality in
        // the process that saved them.
        return new InvalidDataException($"A saved {collection} holds the key {key} twice once rebuilt in this process.");
    }

    internal static InvalidDataException Enclosing(string collection, object key)
    {
        return new InvalidDataException($"Debugger state cannot rebuild the saved {collection}: its key {key.GetType().FullName} encloses it, so the key's fields are still being read when the collection must hash it.");
    }

    // A key that reaches the collection it is being placed into names an object
    // whose fields the graph reader is still filling. Its hash code could change
    // once those fields are read, so the defect is named here rather than left
    // for an inconsistent table.
    internal static TKey Key<TKey>(GraphReader reader, string collection)
    {
        // The restoring check is by identity. It catches a key whose own construction is still
        // open.
        TKey key = reader.ReadElement<TKey>();
        if (key is not null && reader.IsRestoring(key))
        {
            throw Enclosing(collection, key);
        }
        return key;
    }
}
