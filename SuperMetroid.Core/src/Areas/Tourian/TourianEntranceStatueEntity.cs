using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// The statue at the entrance to tourian. Its behaviour initializes it and
/// handles its leaving; its typed animation marks it deleted.
/// </summary>
internal sealed partial class TourianEntranceStatueEntity : CommonParticipationEnemyEntity, IEnemyInitialization, IEnemyTypedAnimation, IEnemyDeparture
{
		/// <summary>
		/// Shared per-species behaviour; the entity holds only per-instance state.
		/// </summary>
		private TourianEntranceStatueBehavior species;

		public TourianEntranceStatueEntity(TourianEntranceStatueBehavior species,
				RoomEnemyOccupant occupant,
				RoomEnemyPlace place,
				EnemyCommonParticipation common,
				TourianEntranceStatueSpawnSettings settings)
				: base(occupant, place, common)
		{
				this.species = species;
				this.Settings = settings;
		}

		/// <summary>The statue's spawn settings.</summary>
		internal TourianEntranceStatueSpawnSettings Settings { get; }

		/// <summary>The place the statue occupies.</summary>
		internal RoomEnemyPlace OccupiedPlace => this.Place;

		/// <summary>
		/// The behaviour gets the statue's own settings, so its role picks the setup.
		/// </summary>
		public void Initialize() => this.species.InitializeTourianEntranceStatue(this, this.Settings);

		public void Leave() => this.species.Leave(this);

		/// <summary>
		/// Marks the statue deleted.
		/// </summary>
		public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
		{
				// Any typed-animation cue deletes the statue; the context is ignored, and the
				// presence's other state is carried over by With.
				this.Place.Presence = this.Place.Presence.With(EnemyPresence.Deleted);
		}
}
