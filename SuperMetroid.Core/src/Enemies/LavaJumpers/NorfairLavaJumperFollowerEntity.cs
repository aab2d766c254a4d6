/*
 * Keeps the state of a lava jumper's visual follower and hands each frame's work to
 * SqueeptBehavior. The internal entity constructor asks the species behavior to build that state
 * from the follower's place and its parent's state and place, then chains to the public
 * constructor. Main AI and typed animation both pass the follower's place and the same state
 * object, so the state carries what persists between calls.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.LavaJumpers {
    /// <summary>
    /// State of a visual follower owned by a lava jumper: its animation playback and the parent
    /// it follows.
    /// </summary>
    public sealed partial class NorfairLavaJumperFollowerState : IStateGraphNode {
        internal NorfairLavaJumperFollowerState(SqueeptState parent, RoomEnemyPlace parentPlace) {
            Parent = parent;
            // Only the parent place is checked for null; Parent is stored as given.
            ParentPlace = Ensure.NotNull(parentPlace, nameof(parentPlace));
        }

        /// <summary>
        /// No constructor sets this, so it holds its default value until assigned.
        /// </summary>
        internal AnimationPlayback<NorfairLavaJumperSegment> Playback { get; set; }

        internal SqueeptState Parent { get; }

        internal RoomEnemyPlace ParentPlace { get; }
    }

    internal sealed partial class NorfairLavaJumperFollowerEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode {
        private SqueeptBehavior species;
        private readonly NorfairLavaJumperFollowerState state;

        public NorfairLavaJumperFollowerEntity(SqueeptBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, NorfairLavaJumperFollowerState state) : base(occupant, place, common) {
            this.species = species;
            this.state = state;
        }

        internal NorfairLavaJumperFollowerEntity(SqueeptBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, SqueeptState parentState, RoomEnemyPlace parentPlace) : this(species, occupant, place, common, species.InitializeNorfairLavaJumperFollower(place, parentState, parentPlace)) {
        }

        public void RunMainAi(IEnemyAiFrame frame) {
            species.RunNorfairLavaJumperFollowerMain(Place, state);
        }

        public void AdvanceTypedAnimation(EnemyAnimationCueContext context) {
            // This goes through a static member, so it works only from Place and state and never
            // touches the species instance.
            SqueeptBehavior.AdvanceNorfairLavaJumperFollowerTypedAnimation(Place, state);
        }
    }

}
