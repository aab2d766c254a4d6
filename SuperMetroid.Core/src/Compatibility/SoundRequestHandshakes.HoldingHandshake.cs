/*
 * Lets the state graph save, walk and rebuild a HoldingHandshake, the phase that keeps an
 * acknowledged sound while its countdown runs. Its primary constructor takes two arguments,
 * Awaited and Hold. Writing therefore emits a two-field argument block, then its own block holding
 * Hold, then the base block holding Awaited. Visiting walks the base's Awaited before Hold, and
 * registration adds RequestedSound and Handshake alongside this node.
 */
namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Each sound library's sound handshake, which completes only when step 2 acknowledges it.
/// </summary>
public sealed partial class SoundRequestHandshakes<TLibrary, TSound> : IStateGraphNode
{
    internal sealed partial record HoldingHandshake : IStateGraphNode
{
/// <summary>
/// Argument fields follow the primary constructor's parameter order, Awaited then Hold. After them
/// come the own block and then the base block, and a reader must follow that order.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake(IStateGraphWriter __writer)
{ __writer.Fields( 2 ); __writer.Field( __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_0 ); __writer.Write( Awaited ); __writer.Field( __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_1 ); __writer.Write( Hold ); __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake(__writer); __StateWriteOwnAll_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__writer); }

/// <summary>
/// Hold is this record's only stored member beyond the base's Awaited.
/// </summary>
private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake(IStateGraphWriter __writer)
{ __writer.Fields( 1 ); __writer.Field( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_0 ); __writer.Write( Hold ); }

/// <summary>
/// Exposes the countdown as a child, so a walk over the graph reaches it as well as the awaited
/// sound.
/// </summary>
private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake(IStateGraphVisitor __visitor)
{ __visitor.Child( __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_0, Hold ); }

private void __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake(IStateGraphVisitor __visitor)
{ __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__visitor); __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake(__visitor); }

void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }

/// <summary>
/// Stops when Begin reports false. RequestedSound is registered because Awaited is written from
/// here, and Handshake because the base block is.
/// </summary>
internal static void __StateRegister( IStateGraphRegistry __registry ) { if ( !__registry.Begin( typeof( HoldingHandshake ) ) ) return;    __registry.Node< HoldingHandshake >( new StateGraphName( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+HoldingHandshake", typeof( TLibrary ), typeof( TSound ) ), ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake( __writer ), __reader => new HoldingHandshake( __reader, default ), ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake( __visitor ), null ); RequestedSound< TSound >.__StateRegister( __registry ); Handshake.__StateRegister( __registry ); }

private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_0 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+HoldingHandshake", "Hold" );

private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_0 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+HoldingHandshake", "(Awaited)" );

/// <summary>
/// Label for the Hold constructor argument, written second after "(Awaited)".
/// </summary>
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_HoldingHandshake_1 = new StateGraphField( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+HoldingHandshake", "(Hold)" );
}
}
