using System.Collections;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Catches a null element inside a source manifest's collection.
///
/// <see cref="InstalledDocumentJsonContext"/> declares the element types non-nullable, so a
/// document read back with a null element would be in a state this type may not hold.
///
/// The check attaches to every object contract the resolver hands out, so it needs no
/// per-property (or per-dictionary-value) guard.
/// </summary>
internal static partial class InstalledDocumentElements
{
    internal static IJsonTypeInfoResolver Resolver { get; } = Over(InstalledDocumentJsonContext.Default);

    private static IJsonTypeInfoResolver Over(IJsonTypeInfoResolver contract) =>
        contract.WithAddedModifier(RejectNullElements);

    private static void RejectNullElements(JsonTypeInfo typeInfo)
    {
        if (typeInfo.Kind != JsonTypeInfoKind.Object)
            return;

        // Properties with no getter cannot be read back after deserializing, so they are skipped.
        var members = typeInfo.Properties
            .Select(property => property.Get is null
                ? null
                : new CheckedMember(property.Name, property.Get, property.PropertyType))
            .OfType<CheckedMember>()
            .ToArray();

        if (members.Length == 0)
            return;

        var document = typeInfo.Type.Name;
        var options = typeInfo.Options;
        // Captured before replacing the callback, so any earlier OnDeserialized still runs instead
        // of being overwritten.
        var deserialized = typeInfo.OnDeserialized;
        typeInfo.OnDeserialized = value =>
        {
            foreach (var member in members)
            {
                // A string is IEnumerable of chars, so it is excluded rather than walked as a
                // collection.
                if (member.Get(value) is IEnumerable collection and not string)
                    Check(document, member.Name, collection, options.GetTypeInfo(member.Type), options);
            }

            // The earlier callback runs only after every member passed, so it never sees a null
            // element.
            deserialized?.Invoke(value);
        };
    }

    /// <summary>
    /// Walks the collection, resolving the contract of each nested element alongside the element.
    ///
    /// Resolving contracts as the walk goes -- rather than collecting every reachable one up front
    /// -- matters: a reachable contract's <see cref="JsonTypeInfo.Type"/> need not be serializable
    /// at all, so eagerly resolving the graph throws for contracts the document never serializes.
    /// </summary>
    private static void Check(string document, string member, IEnumerable collection, JsonTypeInfo contract, JsonSerializerOptions options)
    {
        Type element;
        if (contract.Kind is not (JsonTypeInfoKind.Enumerable or JsonTypeInfoKind.Dictionary)
            || (element = contract.ElementType!) is null)
            return;

        // Only Nullable<T> element types admit null here; a reference element type always rejects
        // it.
        var nullable = Nullable.GetUnderlyingType(element) is not null;
        // Dictionary keys are not walked, only the values.
        var values = collection is IDictionary dictionary ? dictionary.Values : collection;

        // Resolved at most once per collection, on the first nested collection, since every
        // element shares the declared element type.
        JsonTypeInfo? nested = null;
        foreach (var item in values)
        {
            if (item is null)
            {
                if (!nullable)
                    throw new JsonException($"{document}.{member} holds a null element; every element must be present.");
                continue;
            }

            if (item is IEnumerable { } inner and not string)
                Check(document, member, inner, nested ??= options.GetTypeInfo(element), options);
        }
    }

    private sealed record CheckedMember(string Name, Func<object, object?> Get, Type Type);
}
