/*
 * Lets the state graph save, walk and rebuild a WithdrawingHandshake, the phase after the hold
 * ends that waits until step 2's copy shows no sound. Like ReadyHandshake it takes no constructor
 * arguments. Only an empty own block and the base Awaited block are written, and the private
 * constructor reads them back in that order.
 */
namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Each sound library's sound handshake, which completes only when step 2 acknowledges it.
/// </summary>
public sealed partial class SoundRequestHandshakes<TLibrary, TSound> : IStateGraphNode
{
    internal sealed partial record WithdrawingHandshake : IStateGraphNode
{
/// <summary>
/// Own block first, base block second. The restore constructor below reads them in exactly this
/// order.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake(IStateGraphWriter __writer)
{ __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake(__writer); __StateWriteOwnAll_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__writer); }

private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake(IStateGraphWriter __writer)
{ __writer.Fields( 0 ); }

private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake(IStateGraphVisitor __visitor)
{  }

/// <summary>
/// Visits the base's Awaited; this record contributes no children of its own.
/// </summary>
private void __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake(IStateGraphVisitor __visitor)
{ __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__visitor); __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake(__visitor); }

/// <summary>
/// Chains to the parameterless primary constructor, which sets Awaited to null. It reports the
/// object to the reader before reading its empty own block and the base block.
/// </summary>
[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
private WithdrawingHandshake(IStateGraphReader __reader, StateGraphRestore __restore) : this() { __reader.Created( this ); __reader.Fields( 0 ); __StateRestoreOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake( __reader ); }
void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }

/// <summary>
/// Stops when Begin reports false. It registers the base Handshake, whose block this record writes.
/// </summary>
internal static void __StateRegister( IStateGraphRegistry __registry ) { if ( !__registry.Begin( typeof( WithdrawingHandshake ) ) ) return;    __registry.Node< WithdrawingHandshake >( new StateGraphName( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+WithdrawingHandshake", typeof( TLibrary ), typeof( TSound ) ), ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake( __writer ), __reader => new WithdrawingHandshake( __reader, default ), ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_WithdrawingHandshake( __visitor ), null ); Handshake.__StateRegister( __registry ); }
}
}
