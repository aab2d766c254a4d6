/*
 * Lets the state graph save, walk and rebuild a ReadyHandshake, the phase with no sound pending.
 * Its primary constructor takes no arguments, so writing skips the argument block. It emits only
 * an empty own block and then the base Awaited block, and the private constructor reads them back
 * in that order.
 */
namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Each sound library's sound handshake, which completes only when step 2 acknowledges it.
/// </summary>
public sealed partial class SoundRequestHandshakes<TLibrary, TSound> : IStateGraphNode
{
    internal sealed partial record ReadyHandshake : IStateGraphNode
{
/// <summary>
/// The first block is this record's empty own block, because there are no constructor arguments to
/// write.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake(IStateGraphWriter __writer)
{ __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake(__writer); __StateWriteOwnAll_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__writer); }

private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake(IStateGraphWriter __writer)
{ __writer.Fields( 0 ); }

private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake(IStateGraphVisitor __visitor)
{  }

/// <summary>
/// Walks the base's Awaited first. This record adds no children.
/// </summary>
private void __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake(IStateGraphVisitor __visitor)
{ __StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake(__visitor); __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake(__visitor); }

/// <summary>
/// Chains to the parameterless primary constructor first, so Awaited starts null. It reports the
/// new object to the reader before reading further, then reads an empty own block and the base
/// block in the order the writer emitted them.
/// </summary>
[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
private ReadyHandshake(IStateGraphReader __reader, StateGraphRestore __restore) : this() { __reader.Created( this ); __reader.Fields( 0 ); __StateRestoreOwn_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_Handshake( __reader ); }
void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }

/// <summary>
/// Stops when Begin reports false. Only Handshake is registered alongside, since this record stores
/// nothing beyond the base.
/// </summary>
internal static void __StateRegister( IStateGraphRegistry __registry ) { if ( !__registry.Begin( typeof( ReadyHandshake ) ) ) return;    __registry.Node< ReadyHandshake >( new StateGraphName( "SuperMetroid.Core.Compatibility.SoundRequestHandshakes`2+ReadyHandshake", typeof( TLibrary ), typeof( TSound ) ), ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake( __writer ), __reader => new ReadyHandshake( __reader, default ), ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SoundRequestHandshakes_2_ReadyHandshake( __visitor ), null ); Handshake.__StateRegister( __registry ); }
}
}
