/*
 * Declares what a grey door can wait on and the callbacks doors use to close behind Samus and to
 * start room or load effects such as elevatubes and treadmills.
 */
using System;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.Doors;

internal enum GreyDoorWait
{
    Nothing,
    Condition,
    Shot,
}

internal interface IDoorBehindSamus
{
    bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood);
    void CloseBehindSamus();
}

internal interface IDoorEventRoom
{
    void StartElevatubeRide(ElevatubeEntry entry);
    void ShowOrdinaryDisplay();
    void StartTreadmillAnimation(WreckedShipTreadmillDirection direction);
    /// <summary>
    /// Unlike the Start calls, each TrySpawn call reports through its bool whether the spawn
    /// happened.
    /// </summary>
    bool TrySpawnEntranceTreadmill(WreckedShipTreadmillDirection direction);
    bool TrySpawnElevatube();
    void ReleaseSamus();
}

internal interface IDoorEventLoad
{
    void ShowShaftLevelAndStartTurn();
}
