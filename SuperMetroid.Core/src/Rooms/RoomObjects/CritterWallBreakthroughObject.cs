using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Terrain reveal setting the critter-escape event when the temporary wall is destroyed.</summary>
internal sealed partial class CritterWallBreakthroughObject : TerrainChangeObject
{
    public CritterWallBreakthroughObject()
        : base(ScriptedTerrainChangeDefinitions.CritterWallBreakthrough)
    {
    }

    /// <summary>
    /// Setting the event in End ties the escape to the terrain change ending, not starting.
    /// </summary>
    private protected override void End(RoomObjectStepContext context)
    {
        context.RoomObjects.Events.Set(StoryEvent.CrittersEscaped);
    }
}
