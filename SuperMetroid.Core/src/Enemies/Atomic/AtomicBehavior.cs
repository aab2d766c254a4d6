/*
 * Builds Atomic enemies and supplies the static steps their entity runs. Create wraps a new
 * AtomicEntity, whose constructor calls InitializeAtomic to restart the place's animation clock
 * and start playback at the spin segment named in the spawn settings. During play, the entity
 * calls MoveAtomicTowardSamus to step toward Samus and AdvanceAtomicTypedAnimation to advance its
 * animation. Both steps work on the RoomEnemyPlace the entity shares with them.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Atomic
{
    internal sealed partial class AtomicBehavior : IEnemySpecies, IEnemySpawnFactory<AtomicSpawnSettings>, IEnemyEntityFactory
    {
        public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Atomic];

        public EnemyOccupant Create(
            RoomEnemyOccupant occupant,
            AtomicSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            return EnemyOccupant.Running(new AtomicEntity(
                occupant,
                place,
                common,
                settings));
        }

        internal static AtomicEnemyState InitializeAtomic(AtomicSpawnSettings settings, RoomEnemyPlace place)
        {
            AtomicEnemyState state = new();
            // The clock is restarted here so that it and the new playback, set to the start of its
            // animation, begin together.
            place.AnimationClock.Restart();
            state.Playback = new AnimationPlayback<AtomicSegment>(
                AtomicAnimations.StartingWith(settings.Spin),
                AnimationPlace.StartOfAnimation);
            return state;
        }

        internal static void MoveAtomicTowardSamus(AtomicSpawnSettings atomicSpawnSettings, RoomEnemyPlace place, SamusState samus)
        {
            SignedSixteenSixteen speed = atomicSpawnSettings.Speed;
            // Only whole parts are compared, and equal values choose Down or Right. So at Samus Y
            // 100 and Atomic Y 100, the enemy still steps down by the full speed.
            SignedSixteenSixteen towardSamusY = speed.Toward(
                samus.Position.Y.Whole < place.Position.Y.Whole
                    ? VerticalDirection.Up
                    : VerticalDirection.Down);
            // Each axis moves by the full speed on its own, so a diagonal chase moves speed units
            // on both X and Y.
            place.Position = place.Position.WithY(
                place.Position.Y.MovedBy(towardSamusY));

            SignedSixteenSixteen towardSamusX = speed.Toward(
                samus.Position.X.Whole < place.Position.X.Whole
                    ? HorizontalDirection.Left
                    : HorizontalDirection.Right);
            place.Position = place.Position.WithX(
                place.Position.X.MovedBy(towardSamusX));
        }

        internal static void AdvanceAtomicTypedAnimation(RoomEnemyPlace place, AtomicEnemyState atomicEnemyState)
        {
            // The segment table, a getter and a setter let the shared helper read and replace the
            // state's Playback.
            EnemyAnimationPlayback.AdvanceSilently(
                place,
                atomicEnemyState,
                AtomicAnimations.Segments,
                static state => state.Playback,
                static (state, playback) => state.Playback = playback);
        }
    }
}
