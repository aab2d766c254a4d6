/*
 * Phantoon's tentacles part as an enemy entity, with no per-frame AI of its own, that can be saved
 * to and restored from the state graph. One constructor takes a ready PhantoonPart. The other
 * builds that part from the encounter state through PhantoonBehavior.InitializePhantoonTentacles
 * and then forwards to the first. Saving records the six constructor arguments, read from the base
 * class, in parameter order. It then writes this class's own fields (there are none), then the
 * field blocks of PhantoonEntity and of CommonParticipationEnemyEntity, in that order. Visiting
 * walks the base first, then this class.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal sealed partial class PhantoonTentaclesEntity : PhantoonEntity, IStateGraphNode
{
	public PhantoonTentaclesEntity( PhantoonBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, BossArtworkBinding bossArtwork, PhantoonPart part )
		: base( species, occupant, place, common, bossArtwork, part )
	{ }

	/// <summary>
	/// Only the last argument differs from the public constructor: the tentacles part is derived
	/// from the shared encounter state instead of being passed in.
	/// </summary>
	internal PhantoonTentaclesEntity( PhantoonBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, BossArtworkBinding bossArtwork, PhantoonEnemyState encounter )
		: this( species, occupant, place, common, bossArtwork, PhantoonBehavior.InitializePhantoonTentacles( encounter ) )
	{ }

	/// <summary>
	/// The body is empty, so each frame's main AI step does nothing for this part.
	/// </summary>
	public override void RunMainAi( IEnemyAiFrame frame )
	{ }

	/// <summary>
	/// The parenthesised names label constructor arguments rather than fields, which keeps them
	/// apart from field entries in the saved record.
	/// </summary>
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_0 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", "(species)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_1 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", "(occupant)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_2 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", "(place)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_3 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", "(common)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_4 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", "(bossArtwork)" );
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_5 = new( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", "(part)" );
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( IStateGraphWriter __writer )
	{
		// The six argument values come from the PhantoonEntity argument accessors 0 to 5. Their
		// positions match the constructor's parameters: species, occupant, place, common,
		// bossArtwork, part.
		__writer.Fields( 6 );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_0 );
		__writer.Write( __StateArgument_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity_0() );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_1 );
		__writer.Write( __StateArgument_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity_1() );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_2 );
		__writer.Write( __StateArgument_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity_2() );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_3 );
		__writer.Write( __StateArgument_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity_3() );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_4 );
		__writer.Write( __StateArgument_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity_4() );
		__writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity_5 );
		__writer.Write( __StateArgument_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity_5() );
		// The field blocks are written from the most derived class to the base, and this order is
		// part of the saved layout.
		__StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( __writer );
		__StateWriteOwnAll_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity( __writer );
		__StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity( __writer );
		return;
	}
	private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( IStateGraphWriter __writer )
	{
		// A count of zero is still written, so the block for this class is present even though it
		// holds no fields.
		__writer.Fields( 0 );
		return;
	}
	private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( IStateGraphVisitor __visitor )
	{
		return;
	}
	private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( IStateGraphVisitor __visitor )
	{
		// The base part's children are visited before this class's own, which are none.
		__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonEntity( __visitor );
		__StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( __visitor );
		return;
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe( IStateGraphRegistry __registry )
	{
		__StateRegister( __registry );
		return;
	}
	internal static void __StateRegister( IStateGraphRegistry __registry )
	{
		if ( !__registry.Begin( typeof( PhantoonTentaclesEntity ) ) )
			return;
		__registry.Node<PhantoonTentaclesEntity>(
			new StateGraphName( "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity", global::System.Array.Empty<global::System.Type>() ),
			( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( __writer ),
			__reader => new PhantoonTentaclesEntity( __reader, default( StateGraphRestore ) ),
			( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonTentaclesEntity( __visitor ),
			null );
		// Unlike the other nodes in this document, this registration adds no further types.
		return;
	}
}
