using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>How a runtime type's values are carried and what the file names it.</summary>
internal abstract class StateGraphType
{
    /// <summary>
    /// This caches Named(). If Named() throws, nothing is cached, and the next access asks again.
    /// </summary>
    private string? name;

    /// <summary>Names this type; asked once, the first time the name is needed.</summary>
    protected abstract string Named();

    internal abstract void Write(GraphWriter writer, object? value);
    internal abstract object? Read(GraphReader reader, int referenceId, PayloadKind kind);

    protected StateGraphType(Type type, StateGraphTypes types)
    {
        Type = type;
        // The type's kind is captured once, at construction.
        IsValueType = type.IsValueType;
        Types = types;
    }

    internal Type Type { get; }
    internal bool IsValueType { get; }

    /// <summary>The registry of all types, through which other types are named.</summary>
    protected StateGraphTypes Types { get; }

    /// <summary>This type's name.</summary>
    internal string Name => name ??= Named();
    /// <summary>
    /// This reports whether the name was already computed, without computing it.
    /// </summary>
    internal bool IsNamed => name is not null;

    internal virtual void Visit(object? value, IStateGraphChildren children) { }

    /// <summary>Whether a value of this type can reach other objects; the primitives answer no.</summary>
    internal virtual bool ReachesObjects => true;

    /// <summary>The stored value's own notion of its version, or null; the collections answer their count.</summary>
    internal virtual int? Version(object? value) => null;

    /// <summary>What a lazy type holds: its value if it was created or is forced, else null.</summary>
    internal virtual object? LazyValue(object value, bool force) => null;

    internal virtual bool IsLazy => false;

    /// <summary>The type's own packing, over a run's own tables.</summary>
    internal virtual void WritePacked(PackedWriter writer, object value) =>
        throw new NotSupportedException("Debugger state cannot pack a " + Name + ".");

    /// <summary>Unpacks what <see cref="WritePacked"/> wrote.</summary>
    internal virtual object? ReadPacked(PackedReader reader) =>
        throw new InvalidDataException("Unsupported debugger state version: a packed run holds a " + Name +
                                       ", which this build never packs.");

    /// <summary>
    /// The exception is returned rather than thrown, so call sites read as "throw
    /// UnexpectedKind(kind)".
    /// </summary>
    protected InvalidDataException UnexpectedKind(PayloadKind kind) => new(
        $"{"Unsupported debugger state version"}: the state stores {Name} as {kind}, which this build does not.");
}

/// <summary>A prospective claim on a runtime object, safe to ask about a value of another type.</summary>
internal abstract class StateGraphProbe
{
    protected StateGraphProbe(StateGraphType type) => Type = type;

    internal StateGraphType Type { get; }

    /// <summary>Whether the value is the probe's to format.</summary>
    internal abstract bool Accepts(object? value);

    /// <summary>
    /// By default, a probe can accept a value without enumerating it.
    /// </summary>
    internal virtual bool AcceptsOnlyEnumerating => false;

    /// <summary>Tie-breaker between probes that accept the same value.</summary>
    internal virtual bool MoreSpecificThan(StateGraphType other) => false;
}
