namespace SuperMetroid.Diagnostics.SaveStates;

// The capture probe that knows the state it serializes, and how.
internal sealed class TypedProbe<TBase> : StateGraphProbe
{
    private readonly bool _enumerating;

    public TypedProbe( StateGraphType type, bool enumerating = false ) : base( type )
    {
        _enumerating = enumerating;
    }

    internal override bool AcceptsOnlyEnumerating => _enumerating;

    /// <summary>
    /// Subtypes of TBase are accepted too, since this is a type test, not an exact match.
    /// </summary>
    internal override bool Accepts( object value ) => value is TBase;
}
