/*
 * Keeps Phantoon's swoop data (velocity, a target X and a returning flag) and saves or restores it
 * through the state graph. Saving writes three fields in a fixed order: Velocity as a value, then
 * TargetX and TargetReturning as scalars. The reading constructor reads them back in that same
 * order. TargetX goes through its setter on both normal writes and restores, so its check applies
 * in both cases.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Per-frame swoop inputs and targets for Phantoon.
/// </summary>
public sealed partial class PhantoonSwoopState : IStateGraphNode
{
	/// <summary>
	/// Backing store for TargetX; it is only written through the TargetX setter.
	/// </summary>
	private int targetX;
	/// <summary>Position delta per frame.</summary>
	public PixelVelocity<RoomPixels> Velocity { get; internal set; }

	/// <summary>
	/// Target X the next swoop step will head toward. The value must be at least zero.
	/// </summary>
	public int TargetX
	{
		get => targetX;
		// The stored value is whatever Ensure.AtLeastZero returns for the incoming value. Because
		// the reading constructor assigns through this setter, a restored TargetX is checked the
		// same way as a live one.
		internal set => targetX = Ensure.AtLeastZero(value, nameof(value));
	}
	public bool TargetReturning { get; internal set; }

	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_0 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopState", "Velocity" );
	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_1 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopState", "TargetX" );
	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_2 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopState", "TargetReturning" );
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( IStateGraphWriter __writer )
	{
		__StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( __writer );
		return;
	}
	private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( IStateGraphWriter __writer )
	{
		// The order is Velocity, TargetX, TargetReturning. The reading constructor reads in this
		// order too, so reordering one side without the other would pair values with the wrong
		// fields.
		__writer.Fields( 3 );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_0 );
		__writer.WriteValue<PixelVelocity<RoomPixels>>( Velocity );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_1 );
		// The int and the bool go out as scalars, while the velocity goes out through WriteValue
		// as a registered value type.
		__writer.WriteScalar<int>( TargetX );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_2 );
		__writer.WriteScalar<bool>( TargetReturning );
		return;
	}
	private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( IStateGraphVisitor __visitor )
	{
		// None of the three fields is reported to the visitor as a child.
		return;
	}
	private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( IStateGraphVisitor __visitor )
	{
		__StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( __visitor );
		return;
	}
	public PhantoonSwoopState() { }
	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private PhantoonSwoopState( IStateGraphReader __reader, StateGraphRestore __restore )
	{
		__reader.Created( this );
		// The count and field order here mirror the writer exactly: 3 fields, with Velocity first
		// and TargetReturning last.
		__reader.Fields( 3 );
		__reader.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_0 );
		Velocity = __reader.Read<PixelVelocity<RoomPixels>>();
		__reader.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_1 );
		TargetX = __reader.ReadScalar<int>();
		__reader.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState_2 );
		TargetReturning = __reader.ReadScalar<bool>();
		return;
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe( IStateGraphRegistry __registry )
	{
		__StateRegister( __registry );
		return;
	}
	internal static void __StateRegister( IStateGraphRegistry __registry )
	{
		if ( !__registry.Begin( typeof( PhantoonSwoopState ) ) )
			return;
		__registry.Node<PhantoonSwoopState>(
			new StateGraphName( "SuperMetroid.Core.Bosses.Phantoon.PhantoonSwoopState", global::System.Array.Empty<global::System.Type>() ),
			( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( __writer ),
			__reader => new( __reader, default ),
			( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonSwoopState( __visitor ),
			null );
		// PixelVelocity<RoomPixels> is registered because Velocity is written as a value of that
		// type.
		PixelVelocity<RoomPixels>.__StateRegister( __registry );
		return;
	}
}
