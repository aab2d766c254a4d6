namespace SuperMetroid.Core.Enemies.Ripper
{
	/// <summary>
	///   A type of entity that represents an ordinary ripper.
	/// </summary>
	internal sealed partial class OrdinaryRipperEntity
		(RipperBehavior species, RoomEnemyOccupant? occupant, RoomEnemyPlace place, EnemyCommonParticipation? common, RipperSpawnSettings settings, RipperEnemyState state)
		: RipperEntity(species, occupant, place, common, state)
	{
		/// <summary>
		///   Initializes a new instance of the <see cref="OrdinaryRipperEntity" /> class.
		/// </summary>
		internal OrdinaryRipperEntity(RipperBehavior species, RoomEnemyOccupant? occupant, RoomEnemyPlace place, EnemyCommonParticipation? common, RipperSpawnSettings settings)
			: this(species, occupant, place, common, settings, RipperBehavior.InitializeRipper(settings))
		{
		}


		/// <summary>
		///   Gets the settings used when spawning this ripper.
		/// </summary>
		internal RipperSpawnSettings Settings { get; } = settings;


		/// <summary>
		///   Runs the main AI for this entity.
		/// </summary>
		public override void RunMainAi(IEnemyAiFrame frame)
		{
			// The logic lives on the shared species object; this entity only supplies its own
			// settings, place and state each frame. The starting state came from InitializeRipper,
			// which takes the settings alone, not the place.
			this.Species.RunRipperMainAi(this.Settings, this.Place, this.State, frame);
		}
	}
}
