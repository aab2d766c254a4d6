/*
 * Three integer durations (Short, Medium, Long) for Phantoon's timers, saved to and restored from
 * the state graph. The write path records each value twice. First come the three values as
 * constructor arguments under parenthesised names, then the same three as fields under plain
 * names. For example, (5, 10, 20) is written as a count of 3 with 5, 10, 20, then another count of
 * 3 with 5, 10, 20. Registration also supplies a text signature that describes this layout.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Three duration values used by Phantoon's timers.
/// </summary>
public readonly partial record struct PhantoonTimerDurations( int Short, int Medium, int Long ) : IStateGraphNode
{
	/// <summary>
	/// Descriptors for the three properties, used in the fields block.
	/// </summary>
	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_0 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", "Short" );
	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_1 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", "Medium" );
	static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_2 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", "Long" );
	/// <summary>
	/// Descriptors for the same three values as constructor arguments; the parentheses tell them
	/// apart from the field entries above.
	/// </summary>
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_0 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", "(Short)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_1 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", "(Medium)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_2 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", "(Long)" );
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( IStateGraphWriter __writer )
	{
		// This first block holds the values needed to construct the struct; the fields block that
		// follows repeats them.
		__writer.Fields( 3 );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_0 );
		__writer.WriteScalar<int>( Short );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_1 );
		__writer.WriteScalar<int>( Medium );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_2 );
		__writer.WriteScalar<int>( Long );
		__StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( __writer );
		return;
	}
	private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( IStateGraphWriter __writer )
	{
		// The second block carries the same three values under the field names.
		__writer.Fields( 3 );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_0 );
		__writer.WriteScalar<int>( Short );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_1 );
		__writer.WriteScalar<int>( Medium );
		__writer.Field( __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations_2 );
		__writer.WriteScalar<int>( Long );
		return;
	}
	private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( IStateGraphVisitor __visitor )
	{
		// All three members are ints, so there are no child nodes to report.
		return;
	}
	private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( IStateGraphVisitor __visitor )
	{
		__StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( __visitor );
		return;
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe( IStateGraphRegistry __registry )
	{
		__StateRegister( __registry );
		return;
	}
	internal static void __StateRegister( IStateGraphRegistry __registry )
	{
		if ( !__registry.Begin( typeof( PhantoonTimerDurations ) ) )
			return;
		__registry.Node<PhantoonTimerDurations>(
			new StateGraphName( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations", global::System.Array.Empty<global::System.Type>() ),
			( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( __writer ),
			__reader => new PhantoonTimerDurations( __reader, default( StateGraphRestore ) ),
			( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonTimerDurations( __visitor ),
			"SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations{(Short):int;(Medium):int;(Long):int;Short:int;Medium:int;Long:int;}" );
		return;
	}
}
