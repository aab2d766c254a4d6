using System;
using System.IO;

namespace SuperMetroid.Diagnostics.SaveStates;

// A type no probe accepts. A value of it is refused when written, and a state naming it is refused when read.
internal sealed class UnheldStateType : StateGraphType
{
    public UnheldStateType( Type type, StateGraphTypes types ) : base( type, types ) { }

    /// <summary>
    /// A type without a full name fails here rather than taking an empty name.
    /// </summary>
    protected override string Named( ) => Type.FullName ?? throw new InvalidOperationException( "A framework type has a full name." );

    /// <summary>
    /// Refusing at write time keeps out a state that could never be restored.
    /// </summary>
    internal override void Write( GraphWriter writer, object value )
        => throw new NotSupportedException( $"Debugger state cannot hold the {Name}: it has no rebuild, and its contents belong to the capturing process." );

    internal override object Read( GraphReader reader, int referenceId, PayloadKind kind )
        => throw new InvalidDataException( $"Unsupported debugger state version: the state holds a {Name}, which no state holds." );
}
