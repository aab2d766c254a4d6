/*
 * Keeps a shared static list of the catalog types passed to Mark, which Initialized returns as a
 * snapshot.
 */
namespace SuperMetroid.Core;

public static partial class StateGraphCatalogInitializations
{
    private static Type[] initialized = [];

    public static IReadOnlyList<Type> Initialized => Volatile.Read(ref initialized);

    public static bool Mark(Type catalog)
    {
        Ensure.NotNull(catalog, nameof(catalog));

        while (true)
        {
            var observed = Volatile.Read(ref initialized);
            var next = new Type[observed.Length + 1];
            Array.Copy(observed, next, observed.Length);
            next[^1] = catalog;

            // If another thread swapped the array after it was read, the loop copies the newer
            // array and tries again. Readers only ever see whole arrays, and repeats of the same
            // type are kept.
            if (Interlocked.CompareExchange(ref initialized, next, observed) == observed) { return true; }
        }
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StateGraphCatalogInitializations))) { return; }

        __registry.Name(typeof(StateGraphCatalogInitializations), new StateGraphName("SuperMetroid.Core.StateGraphCatalogInitializations"));
        __registry.Array<Type>();
    }
}
