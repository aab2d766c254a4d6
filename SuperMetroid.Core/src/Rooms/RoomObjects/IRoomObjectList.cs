/*
 * Declares the shared room object groups and the hooks objects use for pickups, an old Tourian
 * wall explosion and room earthquakes.
 */
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Exposes each object group as a get-only property, and DeleteObject addresses an object by its
/// RoomObjectPlace.
/// </summary>
internal interface IRoomObjects
{
    BlockReactionObjects BlockReactions { get; }
    IStoryEvents Events { get; }
    RoomObjectSoundQueue Sounds { get; }
    IRoomObjectDrawing Drawing { get; }
    CollectibleObjects CollectibleObjects { get; }
    StationObjects Stations { get; }
    DoorObjects DoorObjects { get; }
    EyeDoorObjects EyeDoors { get; }
    GreyDoorObjects GreyDoors { get; }

    void DeleteObject(RoomObjectPlace place);
}

internal interface ICollectiblePickupConsequences
{
    void ShowEquippedBeamColours();
    void AwaitSuitTransformation(SamusSuitPickupKind suit);
}

public interface IOldTourianWallExplosion
{
    void SpawnOldTourianEscapeShaftWallExplosion();
}

/// <summary>
/// The cues and segments name the explosion's steps, ending with Delete and Deletion.
/// </summary>
internal enum OldTourianWallExplosionCue
{
    StopMoving,
    Scatter,
    ExplosionSound,
    Delete,
}

internal enum OldTourianWallExplosionSegment
{
    Start,
    Burst,
    Deletion,
}

public interface IRoomEarthquakeWriter
{
    void Start(EarthquakeShake shake, int frames);
    void Stop();
}
