namespace SuperMetroid.Core.Enemies.Ripper
{
	/// <summary>
	///   A type of entity that represents a jet ripper.
	/// </summary>
	internal sealed partial class JetRipperEntity
		(RipperBehavior species, RoomEnemyOccupant? occupant, RoomEnemyPlace place, EnemyCommonParticipation? common, RipperSpawnSettings settings, RipperEnemyState state)
		: RipperEntity(species, occupant, place, common, state)
	{
		/// <summary>
		///   Initializes a new instance of the <see cref="JetRipperEntity" /> class.
		/// </summary>
		internal JetRipperEntity(RipperBehavior species, RoomEnemyOccupant? occupant, RoomEnemyPlace place, EnemyCommonParticipation? common, RipperSpawnSettings settings)
			: this(species, occupant, place, common, settings, RipperBehavior.InitializeJetRipper(settings, place))
		{
		}


		/// <summary>
		///   Gets the settings used when spawning this jet ripper.
		/// </summary>
		internal RipperSpawnSettings Settings { get; } = settings;


		/// <summary>
		///   Runs the main AI for this entity.
		/// </summary>
		public override void RunMainAi(IEnemyAiFrame frame)
		{
			// The shared species object holds the logic, so this entity hands over its own
			// settings, place and state every frame. That state began from InitializeJetRipper,
			// which, unlike the ordinary ripper's setup, also reads the place.
			this.Species.RunJetRipperMainAi(this.Settings, this.Place, this.State, frame);
		}
	}
}
