/*
 * Binds one Sbug's spawn settings and state to the room's enemy hooks, so each AI update and each
 * animation step calls SbugBehavior with this entity's place.
 */
namespace SuperMetroid.Core.Enemies.Sbug
{
	internal sealed partial class SbugEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
	{
		public SbugEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, SbugSpawnSettings settings, SbugEnemyState state) : base(occupant, place, common)
		{
			Settings = settings;
			State = state;
		}

		/// <summary>
		/// A fresh spawn begins waiting for Samus, with its facing animation taken from the initial
		/// angle.
		/// </summary>
		internal SbugEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, SbugSpawnSettings settings) : this(occupant, place, common, settings, SbugBehavior.InitializeSbug(settings, place))
		{
		}

		internal SbugSpawnSettings Settings { get; }
		internal SbugEnemyState State { get; }

		public void RunMainAi(IEnemyAiFrame frame)
		{
			SbugBehavior.RunSbugMainAi(Settings, Place, State, frame);
		}

		public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
		{
			SbugBehavior.AdvanceSbugTypedAnimation(Place, State);
		}
	}
}
