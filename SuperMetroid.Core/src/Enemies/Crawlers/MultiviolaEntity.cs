/*
 * Represents one spawned Multiviola and keeps its spawn settings and its own state. It forwards AI
 * and animation ticks to the shared MultiviolaBehavior, which holds all of the movement logic.
 */
namespace SuperMetroid.Core.Enemies.Crawlers
{
    internal sealed partial class MultiviolaEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
    {
        private readonly MultiviolaBehavior species;
        private readonly MultiviolaEnemyState state;

        public MultiviolaEntity(
            MultiviolaBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common,
            MultiviolaSpawnSettings settings, MultiviolaEnemyState state) : base(occupant, place, common)
        {
            this.species = species;
            Settings = settings;
            this.state = state;
        }

        /// <summary>
        /// Starts a freshly spawned enemy with state built from its settings. The public
        /// constructor instead accepts a state that already exists.
        /// </summary>
        internal MultiviolaEntity(
            MultiviolaBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common,
            MultiviolaSpawnSettings settings) : this(species, occupant, place, common, settings,
                MultiviolaBehavior.InitializeMultiviola(settings)) { }

        internal MultiviolaSpawnSettings Settings { get; }

        public void RunMainAi(IEnemyAiFrame frame) =>
            species.RunMultiviolaMainAi(Settings, Place, state, frame);

        public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
            MultiviolaBehavior.AdvanceMultiviolaTypedAnimation(Place, state);
    }
}
