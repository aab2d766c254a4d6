using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// One type's registered definition members: the roots a saved state names as
/// <c>Type::Member</c>, read when the catalog is bound.
/// </summary>
internal sealed class DefinitionCatalog
{
    internal DefinitionCatalog(Type type, string name, IReadOnlyList<StateGraphCatalogMember> members)
    {
        Type = Ensure.NotNull(type, nameof(type));
        Prefix = Ensure.NotNull(name, nameof(name)) + "::";
        Members = Ensure.NotNull(members, nameof(members));
    }

    internal Type Type { get; }

    /// <summary>The type's written name and the separator, such as "Game.Rooms::".</summary>
    internal string Prefix { get; }

    internal IReadOnlyList<StateGraphCatalogMember> Members { get; }

    /// <summary>Each member's current value under its root name, in registration order.</summary>
    internal IReadOnlyList<(string, object)> Roots() =>
        [.. Members.Select(member => (Prefix + member.Name, member.Read()))];
}
