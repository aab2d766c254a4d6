/*
 * Stores a string in the state graph as a String kind tag followed by the text, and reads it back
 * only under that tag.
 */
using System;

namespace SuperMetroid.Diagnostics.SaveStates;

internal sealed class StringStateType : StateGraphType
{
    public StringStateType( StateGraphTypes types ) : base( typeof( string ), types ) { }

    protected override string Named( ) => "System.String";

    internal override void Write( GraphWriter writer, object value )
    {
        writer.Kind( PayloadKind.String );
        writer.Output.Write( (string)value );
    }

    internal override object Read( GraphReader reader, int referenceId, PayloadKind kind )
    {
        if ( kind != PayloadKind.String )
            throw UnexpectedKind( kind );

        // The text is passed through reader.Register with referenceId, and the result of that call
        // is what Read returns.
        return reader.Register( referenceId, reader.Input.ReadString( ) );
    }
}
