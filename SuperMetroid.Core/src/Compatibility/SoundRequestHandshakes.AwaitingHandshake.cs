/*
 * Lets the state graph save, walk and rebuild an AwaitingHandshake, the phase whose sound has been
 * requested but not yet acknowledged. Registration gives the registry a writer, a reader-side
 * factory and a visitor, each routed to the methods here. Writing emits three blocks in a fixed
 * order: the primary constructor's Awaited as an argument block, then this record's own empty
 * block, then the base Handshake's stored block. A reader must take the blocks in that same order.
 */
namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Each sound library's sound handshake, which completes only when step 2 acknowledges it.
/// </summary>
public sealed partial class SoundRequestHandshakes<TLibrary, TSound> : IStateGraphNode
{
    internal sealed partial record AwaitingHandshake : IStateGraphNode
{
/// <summary>
/// The argument block is labelled "(Awaited)" and the base's stored field "Awaited", so the same
/// sound is written twice under two labels.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake(IStateGraphWriter __writer)
{ __writer.Fields( 1 ); __writer.Field( __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake_0 ); __writer.Write( Awaited ); __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake(__writer); __StateWriteOwnAll_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__writer); }

private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake(IStateGraphWriter __writer)
{ __writer.Fields( 0 ); }

private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake(IStateGraphVisitor __visitor)
{  }

/// <summary>
/// Visits the base's Awaited first, then this record's own children, of which it has none.
/// </summary>
private void __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake(IStateGraphVisitor __visitor)
{ __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__visitor); __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake(__visitor); }

void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }

/// <summary>
/// Returns at once when Begin reports false. Otherwise it also registers RequestedSound and the
/// base Handshake, the types whose values and blocks this node writes.
/// </summary>
internal static void __StateRegister( IStateGraphRegistry __registry ) { if ( !__registry.Begin( typeof( AwaitingHandshake ) ) ) return;    __registry.Node< AwaitingHandshake >( new StateGraphName( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+AwaitingHandshake", typeof( TLibrary ), typeof( TSound ) ), ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake( __writer ), __reader => new AwaitingHandshake( __reader, default ), ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake( __visitor ), null ); RequestedSound< TSound >.__StateRegister( __registry ); Handshake.__StateRegister( __registry ); }

private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_AwaitingHandshake_0 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+AwaitingHandshake", "(Awaited)" );
}
}
