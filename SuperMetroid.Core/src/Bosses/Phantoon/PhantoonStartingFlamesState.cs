/*
 * Holds the position in the list of starting-flame angles for Phantoon's opening flame sequence,
 * and lets that position be saved to and restored from a state graph. A new instance begins at the
 * first step of PhantoonFlameSpawns.StartingFlameStarts. Saving writes one named field, NextFlame,
 * and restoring reads the same single field back in that order. Registration adds this node and
 * the ListStep<TrigonometryAngle> type it holds.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Spawn-time line angles for Phantoon's starting flame sequence.
/// </summary>
public sealed partial class PhantoonStartingFlamesState : IStateGraphNode
{
	/// <remarks>Initial value of <see cref="NextFlame"/>.</remarks>
	internal static ListStep<TrigonometryAngle> First =>
		ListStep<TrigonometryAngle>.FirstOf(PhantoonFlameSpawns.StartingFlameStarts);

	/// <summary>
	/// Names the NextFlame entry in the saved record; the writer and the reading constructor both
	/// use this same descriptor, so the names match on both sides.
	/// </summary>
	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState_0 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonStartingFlamesState", "NextFlame" );
	/// <summary>
	/// This type has no base state of its own to save, so the restore order is just its own fields.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( IStateGraphWriter __writer )
	{
		__StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( __writer );
		return;
	}
	private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( IStateGraphWriter __writer )
	{
		// The field count written here must equal the count the reading constructor expects, which
		// is also 1.
		__writer.Fields( 1 );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState_0 );
		__writer.WriteValue<ListStep<TrigonometryAngle>>( NextFlame );
		return;
	}
	private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( IStateGraphVisitor __visitor )
	{
		__visitor.Child( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState_0, NextFlame );
		return;
	}
	private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( IStateGraphVisitor __visitor )
	{
		__StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( __visitor );
		return;
	}

	public PhantoonStartingFlamesState() { }

	/// <summary>
	/// First is an expression-bodied property, so FirstOf is called again for every new instance
	/// rather than sharing one stored step.
	/// </summary>
	public ListStep<TrigonometryAngle> NextFlame { get; internal set; } = First;

	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private PhantoonStartingFlamesState( IStateGraphReader __reader, StateGraphRestore __restore )
	{
		__reader.Created( this );
		__reader.Fields( 1 );
		__reader.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState_0 );
		NextFlame = __reader.Read<ListStep<TrigonometryAngle>>();
		return;
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe( IStateGraphRegistry __registry )
	{
		__StateRegister( __registry );
		return;
	}
	internal static void __StateRegister( IStateGraphRegistry __registry )
	{
		// When Begin returns false the method stops, so neither this node nor
		// ListStep<TrigonometryAngle> is registered through this call.
		if ( !__registry.Begin( typeof( PhantoonStartingFlamesState ) ) )
			return;
		__registry.Node<PhantoonStartingFlamesState>(
			new StateGraphName( "SuperMetroid.Core.Bosses.Phantoon.PhantoonStartingFlamesState", global::System.Array.Empty<global::System.Type>() ),
			( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( __writer ),
			__reader => new( __reader, default ),
			( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonStartingFlamesState( __visitor ),
			null );
		// The type of NextFlame is registered as well, so its values can be written and read.
		ListStep<TrigonometryAngle>.__StateRegister( __registry );
		return;
	}
}
