namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>Saves and restores one delegate type. Each invocation is saved under the registered name
/// of the method it calls, together with its target.</summary>
/// <typeparam name="TDelegate">The delegate type.</typeparam>
internal sealed class DelegateStateType<TDelegate> : StateGraphType where TDelegate : Delegate
{
    /// <summary>Every declared method, in the order its type registered them.</summary>
    readonly List<(string Name, Func<object?, TDelegate> Create)> methods = [];
    /// <summary>The method a name declares, for a file's lookup.</summary>
    readonly Dictionary<string, Func<object?, TDelegate>> byName = new(StringComparer.Ordinal);
    /// <param name="types">The graph's composite codecs.</param>
    public DelegateStateType(StateGraphTypes types) : base(typeof(TDelegate), types) { }

    /// <summary>Declares one method, which a delegate built from it binds.</summary>
    internal void Add(string name, Func<object?, TDelegate> create)
    {
        // The first registration of a name wins. Later ones are ignored, so methods holds each
        // name once, in registration order.
        if (byName.TryAdd(name, create)) methods.Add((name, create));
    }

    /// <inheritdoc />
    protected override string Named() => DelegateName();

    /// <summary>The delegate type's name.</summary>
    static string DelegateName() => typeof(TDelegate).FullName ?? typeof(TDelegate).Name;

    /// <inheritdoc />
    internal override void Write(GraphWriter writer, object value)
    {
        // A multicast delegate is saved as its invocation list, one entry per call.
        Delegate[] calls = ((Delegate)value).GetInvocationList();
        writer.Kind(PayloadKind.Delegate);
        // The count comes first. Read rejects zero, so a saved delegate always has at least one
        // call.
        writer.Output.Write(calls.Length);
        foreach (Delegate call in calls)
        {
            writer.WriteName(MethodOf(call));
            // The target goes through the graph like any other value. A static method's target is
            // null.
            writer.Write(call.Target);
        }
    }

    /// <summary>The registered name of the method a single-cast delegate calls.</summary>
    /// <exception cref="NotSupportedException">No registered method makes <paramref name="call"/>.</exception>
    string MethodOf(Delegate call)
    {
        if (Made(call) is { } name) return name;
        // Registering the declaring type may add the method. With no declaring type, the delegate
        // type's own registration is tried.
        Types.RegisterDeclaring(call.Method.DeclaringType ?? typeof(TDelegate));
        return Made(call) ?? throw new NotSupportedException("Debugger state cannot hold a " + DelegateName()
            + " made from a method no type registers, such as a lambda; its target is "
            + (call.Target?.GetType().FullName ?? "none"));
    }

    /// <summary>The name of the registered method that, bound to the same target, equals
    /// <paramref name="call"/>.</summary>
    string? Made(Delegate call)
    {
        // Each factory is bound to the same target and compared by delegate equality. The first
        // registered match wins.
        foreach ((string name, Func<object?, TDelegate> create) in methods)
        {
            TDelegate? made = create(call.Target);
            // A factory returns null for a target it does not take, so that method is skipped.
            if (made is not null && made.Equals(call)) return name;
        }
        return null;
    }

    /// <summary>The method a saved name declares, registering types until one does.</summary>
    Func<object?, TDelegate>? Method(string name)
    {
        if (byName.TryGetValue(name, out Func<object?, TDelegate>? create)) return create;
        // Lookup by name comes first. Registering everything is the last resort.
        Types.RegisterNamed(name);
        if (byName.TryGetValue(name, out create)) return create;
        Types.RegisterEverything();
        return byName.GetValueOrDefault(name);
    }

    /// <inheritdoc />
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Delegate) throw UnexpectedKind(kind);
        int count = reader.ReadLength("delegate invocation");
        // Zero is rejected so that combined is non-null once the loop ends.
        if (count == 0) throw new InvalidDataException("A saved delegate has an empty invocation list.");
        Delegate? combined = null;
        for (int i = 0; i < count; i++)
        {
            string name = reader.ReadName();
            Func<object?, TDelegate> create = Method(name) ?? throw new InvalidDataException(
                $"Unsupported debugger state version: a saved {DelegateName()} calls {name}, which this build does not have.");
            // The target is read after the name, matching the order Write uses.
            object? target = reader.Read();
            TDelegate call = create(target) ?? throw new InvalidDataException(
                $"Unsupported debugger state version: a saved {DelegateName()} calls {name} on a {target?.GetType().FullName ?? "missing target"}, which it does not take.");
            // Combine keeps the saved order, so calls run in the order they were saved.
            combined = combined is null ? call : Delegate.Combine(combined, call);
        }
        // The delegate is registered only after all its targets are read, since it cannot exist
        // before them.
        return reader.Register(referenceId, combined!);
    }
}
