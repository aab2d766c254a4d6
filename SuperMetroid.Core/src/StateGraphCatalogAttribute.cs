namespace SuperMetroid.Core;

/// <summary>
/// Marks a static class, or a static member, whose state-graph values are registered as catalog
/// members: values the graph refers to by their place in the catalog rather than writing them
/// out.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphCatalogAttribute : Attribute
{
    public StateGraphCatalogAttribute()
    {
    }

    public StateGraphCatalogAttribute(params string[] members) => Members = members;

    public StateGraphCatalogAttribute(int position) => Position = position;

    public StateGraphCatalogAttribute(Type catalog) => Catalog = catalog;

    public StateGraphCatalogAttribute(string member, Type type)
    {
        Members = [member];
        Catalog = type;
    }

    public string[]? Members { get; init; }

    public int Position { get; init; } = -1;

    public string? Name { get; init; }

    public Type? Catalog { get; init; }

    public string? NamedField { get; init; }

    public Type[]? Nodes { get; init; }

    public bool IsOrder { get; init; }

    public Order ThawOrder { get; init; }

    public bool Memberwise { get; init; } = true;

    public StateGraphSetupPhase Order { get; init; }
}
