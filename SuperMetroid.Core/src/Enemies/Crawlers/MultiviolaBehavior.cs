/*
 * Moves an enemy in a straight line at a fixed heading and speed, and changes its heading through
 * MultiviolaQuarterBounce whenever a terrain move returns true. Create builds a running entity
 * whose state comes from InitializeMultiviola. Each AI frame the entity calls RunMultiviolaMainAi,
 * and each animation tick it calls AdvanceMultiviolaTypedAnimation, passing its own state back in.
 * The one _terrain instance serves every entity this behavior creates.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers
{
    internal sealed partial class MultiviolaBehavior
        : IEnemySpecies, IEnemySpawnFactory<MultiviolaSpawnSettings>, IEnemyEntityFactory
    {
        public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
            [EnemyDefinitionId.Multiviola];

        private readonly EnemyTerrain _terrain;

        internal MultiviolaBehavior(EnemyTerrain terrain) => _terrain = terrain;

        public EnemyOccupant Create(
            RoomEnemyOccupant occupant, MultiviolaSpawnSettings settings, RoomEnemyPlace place,
            EnemyCommonParticipation common) =>
            EnemyOccupant.Running<MultiviolaEntity>(new MultiviolaEntity(this, occupant, place, common, settings));

        /// <summary>
        /// The heading is copied from the spawn settings, and playback begins at the start of the
        /// Flying segment's animation.
        /// </summary>
        internal static MultiviolaEnemyState InitializeMultiviola(
            MultiviolaSpawnSettings multiviolaSpawnSettings) =>
            new MultiviolaEnemyState
            {
                Heading = multiviolaSpawnSettings.Heading,
                Playback = new AnimationPlayback<MultiviolaSegment>(
                    MultiviolaAnimations.StartingWith(MultiviolaSegment.Flying), AnimationPlace.StartOfAnimation),
            };

        private void RunMultiviolaMain(
            MultiviolaSpawnSettings multiviolaSpawnSettings, RoomEnemyPlace place,
            MultiviolaEnemyState state, RoomLevelData level)
        {
            // Splits the spawn speed into X and Y components along the current heading.
            FixedVector<RoomPixels> velocityAlong =
                MultiviolaLeftOrUpSpeed.VelocityAlong(state.Heading, multiviolaSpawnSettings.Speed);

            // The horizontal move is tried first. If it returns true, the heading is changed with
            // OffWall and the method returns, so no vertical move happens on that frame.
            if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, velocityAlong.X))
            {
                state.Heading = MultiviolaQuarterBounce.OffWall(state.Heading);
                return;
            }

            // This is reached only when the horizontal move returned false. A true result here
            // changes the heading with OffFloorOrCeiling instead.
            if (_terrain.MoveEnemyVertically(level, place, velocityAlong.Y))
                state.Heading = MultiviolaQuarterBounce.OffFloorOrCeiling(state.Heading);
        }

        /// <summary>
        /// The getter and setter lambdas let the shared helper read the playback and then replace
        /// it on this state.
        /// </summary>
        internal static void AdvanceMultiviolaTypedAnimation(RoomEnemyPlace place, MultiviolaEnemyState multiviolaEnemyState) =>
            EnemyAnimationPlayback.AdvanceSilently(
                place, multiviolaEnemyState, MultiviolaAnimations.Segments,
                state => state.Playback, (state, playback) => state.Playback = playback);

        /// <summary>
        /// Of the frame, only its Level is used.
        /// </summary>
        internal void RunMultiviolaMainAi(
            MultiviolaSpawnSettings multiviolaSpawnSettings, RoomEnemyPlace place,
            MultiviolaEnemyState multiviolaEnemyState, IEnemyAiFrame frame) =>
            RunMultiviolaMain(multiviolaSpawnSettings, place, multiviolaEnemyState, frame.Level);
    }
}
