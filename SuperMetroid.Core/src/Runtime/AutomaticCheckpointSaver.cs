using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime;

/// <summary>Writes the automatic checkpoints in the order the rooms define them.</summary>
[StateGraph]
internal static partial class AutomaticCheckpointSaver
{
    /// <summary>Saves the surface arrival in the route that next restores the Ceres elevator.</summary>
    public static void SaveCeresArrival(
        SaveSlotStore saves, SuperMetroidRuntime runtime, SaveSlot slot)
    {
        // Arrival and departure save at the same station; only the startup route differs.
        SaveCeresCheckpoint(saves, runtime, slot, SaveStartupRoute.CeresElevatorArrival);
    }

    /// <summary>Saves Ceres destruction in the route that next restores the Zebes elevator.</summary>
    public static void SaveCeresDeparture(
        SaveSlotStore saves, SuperMetroidRuntime runtime, SaveSlot slot)
    {
        SaveCeresCheckpoint(saves, runtime, slot, SaveStartupRoute.CeresDestruction);
    }

    /// <summary>Records the intended route before the elevator and its transfer split.</summary>
    private static void SaveCeresCheckpoint(
        SaveSlotStore saves,
        SuperMetroidRuntime runtime,
        SaveSlot slot,
        SaveStartupRoute route)
    {
        Ensure.NotNull(saves, nameof(saves));
        Ensure.NotNull(runtime, nameof(runtime));
        // The route has to be loaded before the snapshot is taken, or the save would carry the
        // previous route.
        runtime.System.LoadSavedStartupRoute(route);
        saves.SaveSlot(slot, runtime.SaveSnapshotAt(LoadStationDefinitions.CeresElevator));
    }

    /// <summary>
    /// Saves a finished Gunship landing on the spacecraft route.
    /// </summary>
    /// <param name="saves">The slot containing the loaded save.</param>
    /// <param name="runtime">The runtime whose number record owns the loaded save.</param>
    /// <param name="loaded">The room scope whose final frame has been applied.</param>
    /// <param name="selectedSaveSlot">The slot shown by the load screen.</param>
    /// <returns>Whether a completed landing was saved.</returns>
    public static bool TrySaveGunshipLanding(
        SaveSlotStore saves,
        SuperMetroidRuntime runtime,
        RoomScope loaded,
        SaveSlot selectedSaveSlot)
    {
        Ensure.NotNull(saves, nameof(saves));
        Ensure.NotNull(runtime, nameof(runtime));
        Ensure.NotNull(loaded, nameof(loaded));
        // Any frame other than a completed landing returns false and leaves the runtime and slots
        // untouched.
        if (!loaded.Enemies.LastEnemyFrame.Reports(new GunshipEvent(GunshipFrameEvent.LandingCompleted)))
            return false;

        // Route and station mark are set first so the snapshot taken below includes both.
        runtime.System.LoadSavedStartupRoute(SaveStartupRoute.MainGame);
        runtime.System.MarkSaveStationUsed(LoadStationDefinitions.Gunship);
        saves.SaveSlot(
            selectedSaveSlot,
            runtime.SaveSnapshotAt(LoadStationDefinitions.Gunship));
        return true;
    }
}
