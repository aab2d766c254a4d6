/*
 * Writes an object graph to a stream and reads one back, using the shared type table. The public
 * overloads use the process-wide definitions, while the internal ones accept any set. Deserialize
 * rejects a root of the wrong type.
 */
using System.IO;
using System.Text;
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

internal static class DebuggerObjectGraphSerializer
{
    internal const string UnsupportedVersion = "Unsupported debugger state version";

    public static void Serialize(Stream destination, object root, BoundObjectGraph? bound = null)
        => Serialize(destination, root, bound, DefinitionObjects.Process);

    internal static void Serialize(
        Stream destination,
        object root,
        BoundObjectGraph? bound,
        DefinitionObjects definitions)
    {
        Ensure.NotNull(destination);
        Ensure.NotNull(root);
        Ensure.NotNull(definitions);
        // With leaveOpen, disposing the BinaryWriter flushes it but leaves the caller's stream
        // open, so the caller stays its owner. The UTF-8 encoding must match the reader below.
        using var writer = new BinaryWriter(destination, Encoding.UTF8, leaveOpen: true);
        new GraphWriter(writer, StateGraphTypes.Shared, bound, definitions).Write(root);
    }

    public static T Deserialize<T>(Stream source, BoundObjectGraph? bound = null)
        where T : class
        => Deserialize<T>(source, bound, DefinitionObjects.Process);

    internal static T Deserialize<T>(
        Stream source,
        BoundObjectGraph? bound,
        DefinitionObjects definitions)
        where T : class
    {
        Ensure.NotNull(source);
        Ensure.NotNull(definitions);
        using var reader = new BinaryReader(source, Encoding.UTF8, leaveOpen: true);
        var result = new GraphReader(reader, StateGraphTypes.Shared, bound, definitions).ReadState();
        // A null root also fails this pattern check, and the message then reports it as "null".
        if (result is not T typed)
            throw new InvalidDataException(
                $"Debugger state root is {result?.GetType().FullName ?? "null"}, expected {typeof(T).FullName}.");
        return typed;
    }
}
