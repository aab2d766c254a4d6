/*
 * Gives a reveal encounter's initial delay, stacking and hooks; because TState is contravariant,
 * an encounter written for RidleyEncounterState also serves any subclass of it.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

internal interface IRidleyRevealEncounter<in TState> where TState : RidleyEncounterState
{
    int InitialDelayUpdates { get; }

    EnemyStacking RevealedStacking { get; }

    void BeginRoarHold(TState ridley);

    bool TakesOff(RoomEnemyPlace place, TState ridley);
}
