/*
 * Runs one Atomic enemy in a room. Its AI step moves it toward Samus at the spawn speed. Its
 * animation step advances the playback held in its private state. Both steps hand off to
 * AtomicBehavior's static methods.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Atomic
{
    internal sealed partial class AtomicEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
    {
        private readonly AtomicEnemyState state;

        /// <summary>
        /// Takes existing state as given and does not restart the place's animation clock.
        /// </summary>
        public AtomicEntity(
            RoomEnemyOccupant occupant,
            RoomEnemyPlace place,
            EnemyCommonParticipation common,
            AtomicSpawnSettings settings,
            AtomicEnemyState state)
            : base(occupant, place, common)
        {
            Settings = settings;
            this.state = state;
        }

        /// <summary>
        /// Used by AtomicBehavior.Create to build fresh state through InitializeAtomic, which also
        /// restarts the place's animation clock.
        /// </summary>
        internal AtomicEntity(
            RoomEnemyOccupant occupant,
            RoomEnemyPlace place,
            EnemyCommonParticipation common,
            AtomicSpawnSettings settings)
            : this(
                occupant,
                place,
                common,
                settings,
                AtomicBehavior.InitializeAtomic(settings, place))
        {
        }

        internal AtomicSpawnSettings Settings { get; }

        public void RunMainAi(IEnemyAiFrame frame)
        {
            AtomicBehavior.MoveAtomicTowardSamus(
                Settings,
                Place,
                Ensure.NotNull(frame, nameof(frame)).Samus);
        }

        public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        {
            AtomicBehavior.AdvanceAtomicTypedAnimation(Place, state);
        }
    }
}
