using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>The process's common board of definition roots that a saved state names by path.</summary>
/// <remarks>A definition root belongs to the catalog its declaring type registers. The board binds
/// each catalog's roots once: either when the catalog's type has initialized, or when a path
/// names the catalog.</remarks>
internal sealed class DefinitionObjects
{
    /// <summary>The composite codecs the definitions bind against.</summary>
    readonly StateGraphTypes types;
    /// <summary>Guards every member below.</summary>
    internal readonly Lock gate = new();
    /// <summary>The bound definition roots, made on first use.</summary>
    BoundObjectGraph? index;
    /// <summary>The catalogs already indexed into <see cref="index"/>.</summary>
    readonly HashSet<DefinitionCatalog> indexed = [];
    /// <summary>How many initialized composites have been folded into
    /// <see cref="index"/>.</summary>
    int initializedIndexed;
    /// <summary>The catalog each type declares.</summary>
    readonly Dictionary<Type, DefinitionCatalog> byType = [];
    /// <summary>The prefix map <see cref="CatalogNamed"/> reads.</summary>
    readonly Dictionary<string, DefinitionCatalog> byPrefix = new(StringComparer.Ordinal);
    /// <summary>How many of the types <see cref="StateGraphTypes.CatalogsRegistered"/> reports
    /// <see cref="Learn"/> has recorded; a type registered afterwards adds a row the next
    /// <see cref="Learn"/> records without the index being cleared.</summary>
    int catalogsKnown;
    /// <summary>The process's instance.</summary>
    static readonly Lazy<DefinitionObjects> process = new(() => new DefinitionObjects(StateGraphTypes.Shared));

    /// <param name="types">The composite codecs the definitions bind against.</param>
    public DefinitionObjects(StateGraphTypes types) { this.types = types; }

    /// <summary>The board shared by the whole process.</summary>
    internal static DefinitionObjects Process => process.Value;

    /// <summary>Folds every composite registered since the board last looked one in.</summary>
    internal void IndexInitialized()
    {
        // Binds the catalogs of types that have initialized since the last call, so later lookups
        // see their roots.
        lock (gate) Current();
    }

    /// <summary>The definition path a bound definition object is reachable under.</summary>
    internal bool TryGetPath(object value, [NotNullWhen(true)] out string? path)
    {
        Ensure.NotNull(value, nameof(value));
        lock (gate)
        {
            // The index is brought up to date before the type check, so even a plain object value
            // folds in newly initialized catalogs.
            BoundObjectGraph current = Current();
            // An instance of exactly System.Object is never named by path, even if a definition
            // holds one.
            if (value.GetType() == typeof(object))
            {
                path = null;
                return false;
            }
            return current.TryGetPath(value, out path);
        }
    }

    /// <summary>The definition object a saved state names.</summary>
    /// <exception cref="InvalidDataException"><paramref name="path"/> carries no prefix that any type
    /// of this build declares.</exception>
    internal object Resolve(string path)
    {
        Ensure.NotNull(path, nameof(path));
        lock (gate)
        {
            // The prefix keeps the separator, so "Foo::Bar" looks up "Foo::". A path without "::"
            // names no catalog and is rejected.
            int separator = path.IndexOf("::", StringComparison.Ordinal);
            DefinitionCatalog catalog = separator < 0
                || CatalogNamed(path[..(separator + "::".Length)]) is not { } named
                ? throw new InvalidDataException("Debugger state names definition '" + path
                    + "', which no type of this build declares as a static member.")
                : named;
            BoundObjectGraph current = Current();
            // The named catalog is bound here even if its type has not initialized, so a saved
            // path can resolve before the game touches that type.
            Index(current, catalog);
            return current.Resolve(path);
        }
    }

    /// <summary>Every definition catalog of this build, ordered by prefix.</summary>
    internal IReadOnlyList<DefinitionCatalog> AllCatalogs()
    {
        lock (gate)
        {
            types.RegisterEverything();
            Learn();
            // The list is copied under the lock, so catalogs registered later never change what a
            // caller holds.
            IReadOnlyList<DefinitionCatalog> ordered =
            [
                .. byPrefix.OrderBy(entry => entry.Key, StringComparer.Ordinal).Select(entry => entry.Value)
            ];
            return ordered;
        }
    }

    /// <summary>Records every catalog that <see cref="types"/> registered since the last call, in the
    /// order they were registered.</summary>
    void Learn()
    {
        IReadOnlyList<(Type Type, StateGraphName Name, IReadOnlyList<StateGraphCatalogMember> Regions)> known =
            types.CatalogsRegistered();
        // catalogsKnown is a cursor into the registration list, which only grows. Each registered
        // type becomes a catalog exactly once.
        while (catalogsKnown < known.Count)
        {
            (Type type, StateGraphName name, IReadOnlyList<StateGraphCatalogMember> regions) = known[catalogsKnown];
            DefinitionCatalog catalog = new(type, types.Format(name), regions);
            // Dictionary.Add throws if two registered types share a type or a formatted prefix.
            byType.Add(type, catalog);
            byPrefix.Add(catalog.Prefix, catalog);
            catalogsKnown++;
        }
    }

    void Index(BoundObjectGraph current, DefinitionCatalog catalog)
    {
        // HashSet.Add returns false for a catalog already bound, so a catalog's roots are added at
        // most once.
        if (indexed.Add(catalog))
        {
            current.Add(catalog.Roots());
        }
    }

    /// <summary>The catalog a type declares. If the type is not known yet, the board registers it first.</summary>
    DefinitionCatalog? CatalogOf(Type type)
    {
        if (byType.TryGetValue(type, out DefinitionCatalog? catalog))
        {
            return catalog;
        }
        // Registering can still leave the type without a catalog, so the result may be null.
        types.RegisterDeclaring(type);
        Learn();
        return byType.GetValueOrDefault(type);
    }

    DefinitionCatalog? CatalogNamed(string prefix)
    {
        if (byPrefix.TryGetValue(prefix, out DefinitionCatalog? catalog))
        {
            return catalog;
        }
        // Strips the trailing "::" to get the type name: "Foo::" registers "Foo". Registering
        // everything is the last resort.
        types.RegisterNamed(prefix[..^"::".Length]);
        Learn();
        if (byPrefix.TryGetValue(prefix, out catalog))
        {
            return catalog;
        }
        types.RegisterEverything();
        Learn();
        return byPrefix.GetValueOrDefault(prefix);
    }

    /// <summary>The bound roots, after binding every composite whose type has initialized since the
    /// last look.</summary>
    BoundObjectGraph Current()
    {
        // The index starts with no roots. Catalogs join it as their types initialize or as paths
        // name them.
        BoundObjectGraph current = index ??= new BoundObjectGraph(types, []);
        IReadOnlyList<Type> initialized = StateGraphCatalogInitializations.Initialized;
        // initializedIndexed is a cursor into the list of initialized types, so each type is
        // looked at once.
        while (initializedIndexed < initialized.Count)
        {
            if (CatalogOf(initialized[initializedIndexed]) is { } catalog)
            {
                Index(current, catalog);
            }
            // The cursor advances even when the type declares no catalog, so it is not retried.
            initializedIndexed++;
        }
        return current;
    }
}
