/*
 * Supplies the state-graph pieces that every handshake record reuses for its one stored member,
 * Awaited, the optional sound being waited on. Derived records call WriteOwnAll, Visit and
 * RestoreOwn here, so the base block is written, walked and read the same way for each phase.
 * Handshake is abstract, so its registration only names the type and does not register a node with
 * a factory.
 */
namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Each sound library's sound handshake, which completes only when step 2 acknowledges it.
/// </summary>
public sealed partial class SoundRequestHandshakes<TLibrary, TSound> : IStateGraphNode
{
    internal abstract partial record Handshake : IStateGraphNode
{
/// <summary>
/// Returns Awaited as the value behind the "(Awaited)" constructor argument.
/// </summary>
protected RequestedSound< TSound >? __StateArgument_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0() { return Awaited; }

protected void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(IStateGraphWriter __writer)
{ __writer.Fields( 1 ); __writer.Field( __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0 ); __writer.Write( Awaited ); __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__writer); }

protected void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(IStateGraphWriter __writer)
{ __writer.Fields( 1 ); __writer.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0 ); __writer.Write( Awaited ); }

/// <summary>
/// Derived records call this after their own blocks. Its one-field shape must stay matched to
/// RestoreOwn below, or restored records would read the wrong block.
/// </summary>
protected void __StateWriteOwnAll_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(IStateGraphWriter __writer)
{ __writer.Fields( 1 ); __writer.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0 ); __writer.Write( Awaited ); }

protected void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(IStateGraphVisitor __visitor)
{ __visitor.Child( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0, Awaited ); }

protected void __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(IStateGraphVisitor __visitor)
{ __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__visitor); }

/// <summary>
/// Expects exactly one field, labelled "Awaited". It passes the Awaited already set by the derived
/// constructor to Fixed rather than assigning a newly read value.
/// </summary>
protected void __StateRestoreOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(IStateGraphReader __reader)
{ __reader.Fields( 1 ); __reader.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0 ); __reader.Fixed< RequestedSound< TSound >? >( Awaited ); }

void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }

/// <summary>
/// Stops when Begin reports false. The name pairs the type's name with TLibrary and TSound, so each
/// closed pairing gets its own name.
/// </summary>
internal static void __StateRegister( IStateGraphRegistry __registry ) { if ( !__registry.Begin( typeof( Handshake ) ) ) return;    __registry.Name( typeof( Handshake ), new StateGraphName( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+Handshake", typeof( TLibrary ), typeof( TSound ) ) ); RequestedSound< TSound >.__StateRegister( __registry ); }

private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+Handshake", "Awaited" );

/// <summary>
/// The parenthesised label marks a constructor argument, kept apart from the stored "Awaited" field
/// above.
/// </summary>
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake_0 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+Handshake", "(Awaited)" );
}
}
