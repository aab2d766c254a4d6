/*
 * Stores a System.Type as a TypeIdentity kind tag plus the name the shared type table gives it,
 * and reads it back by resolving that name.
 */
using System;

namespace SuperMetroid.Diagnostics.SaveStates;

// A type that appears as a value rather than as a tagged instance.
internal sealed class TypeIdentityStateType : StateGraphType
{
    public TypeIdentityStateType( StateGraphTypes types ) : base( typeof( Type ), types ) { }

    protected override string Named( ) => "System.Type";

    internal override void Write( GraphWriter writer, object value )
    {
        writer.Kind( PayloadKind.TypeIdentity );
        // The name comes from Types.NameOf, and Read resolves it with Types.TypeNamed, so both
        // lookups must agree for a type to round-trip.
        writer.WriteName( Types.NameOf( (Type)value ) );
    }

    internal override object Read( GraphReader reader, int referenceId, PayloadKind kind )
    {
        // Any other kind means the payload does not hold a type, so the read stops here.
        if ( kind != PayloadKind.TypeIdentity )
            throw UnexpectedKind( kind );

        return reader.Register( referenceId, Types.TypeNamed( reader.ReadName( ) ) );
    }
}
