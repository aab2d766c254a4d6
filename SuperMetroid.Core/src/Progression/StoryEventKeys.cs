/*
 * Maps each StoryEvent to the string key it is installed under, and fixes the order in which
 * events are saved. Both lists hold the same 19 events in the same order.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>
/// The installed key that names each story event, and the order in which story events are saved.
/// </summary>
[StateGraphCatalog]
internal static partial class StoryEventKeys
{
    /// <summary>
    /// Most keys repeat the member name, but the two BabyMetroid events use keys beginning
    /// "Shitroid". The key is the text that names the event, so changing it changes that name. With
    /// indexer initializers, a repeated event would silently keep only its last key and throw
    /// nothing.
    /// </summary>
    internal static InstalledKeys<StoryEvent> Installed { get; } =
        new(
            new Dictionary<StoryEvent, string>
            {
                [StoryEvent.ZebesAwake] = "ZebesAwake",
                [StoryEvent.BabyMetroidAteSidehopper] = "ShitroidAteSidehopper",
                [StoryEvent.MotherBrainGlassDestroyed] = "MotherBrainGlassDestroyed",
                [StoryEvent.PhantoonStatueGrey] = "PhantoonStatueGrey",
                [StoryEvent.RidleyStatueGrey] = "RidleyStatueGrey",
                [StoryEvent.DraygonStatueGrey] = "DraygonStatueGrey",
                [StoryEvent.KraidStatueGrey] = "KraidStatueGrey",
                [StoryEvent.TourianUnlocked] = "TourianUnlocked",
                [StoryEvent.MaridiaNoobTubeBroken] = "MaridiaNoobTubeBroken",
                [StoryEvent.LowerNorfairChozoLoweredAcid] = "LowerNorfairChozoLoweredAcid",
                [StoryEvent.ShaktoolClearedPath] = "ShaktoolClearedPath",
                [StoryEvent.ZebesTimebombSet] = "ZebesTimebombSet",
                [StoryEvent.CrittersEscaped] = "CrittersEscaped",
                [StoryEvent.FirstMetroidHallCleared] = "FirstMetroidHallCleared",
                [StoryEvent.FirstMetroidShaftCleared] = "FirstMetroidShaftCleared",
                [StoryEvent.SecondMetroidHallCleared] = "SecondMetroidHallCleared",
                [StoryEvent.SecondMetroidShaftCleared] = "SecondMetroidShaftCleared",
                [StoryEvent.BabyMetroidEncounterMusicSkipped] =
                    "ShitroidEncounterMusicSkipped",
                [StoryEvent.OutranSpeedBoosterLavaquake] = "OutranSpeedBoosterLavaquake",
            }
        );

    /// <summary>
    /// Written out separately rather than taken from the dictionary, so a new event must be added
    /// to both lists. Position in this list, not the enum value, gives the saved order.
    /// </summary>
    internal static IReadOnlyList<StoryEvent> SavedOrder { get; } =
    [
        StoryEvent.ZebesAwake,
        StoryEvent.BabyMetroidAteSidehopper,
        StoryEvent.MotherBrainGlassDestroyed,
        StoryEvent.PhantoonStatueGrey,
        StoryEvent.RidleyStatueGrey,
        StoryEvent.DraygonStatueGrey,
        StoryEvent.KraidStatueGrey,
        StoryEvent.TourianUnlocked,
        StoryEvent.MaridiaNoobTubeBroken,
        StoryEvent.LowerNorfairChozoLoweredAcid,
        StoryEvent.ShaktoolClearedPath,
        StoryEvent.ZebesTimebombSet,
        StoryEvent.CrittersEscaped,
        StoryEvent.FirstMetroidHallCleared,
        StoryEvent.FirstMetroidShaftCleared,
        StoryEvent.SecondMetroidHallCleared,
        StoryEvent.SecondMetroidShaftCleared,
        StoryEvent.BabyMetroidEncounterMusicSkipped,
        StoryEvent.OutranSpeedBoosterLavaquake,
    ];
}
