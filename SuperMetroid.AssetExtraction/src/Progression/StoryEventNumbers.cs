using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>Maps story flags to the cartridge titles' event numbers.</summary>
public static partial class StoryEventNumbers
{
    /// <summary>Number of event numbers in the cartridge titles.</summary>
    public const int NumberCount = 64;

    /// <summary>
    /// Array index is the event number; null slots mark numbers 3 to 5, which no story flag uses.
    /// </summary>
    private static readonly StoryEvent?[] Numbered =
    [
        StoryEvent.ZebesAwake,
        StoryEvent.BabyMetroidAteSidehopper,
        StoryEvent.MotherBrainGlassDestroyed,
        null,
        null,
        null,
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
    ];

    /// <summary>Whether a story flag has a cartridge event number; one kept only in saves has none.</summary>
    public static bool HasNumber(this StoryEvent storyEvent) => Array.IndexOf(Numbered, storyEvent) >= 0;

    /// <summary>Returns the cartridge event number for a story flag.</summary>
    public static int Number(this StoryEvent storyEvent)
    {
        // IndexOf returns -1 for a flag missing from the table; null slots never match.
        int number = Array.IndexOf(Numbered, storyEvent);
        // Example: PhantoonStatueGrey sits at index 6, so it returns 6.
        return number >= 0
            ? number
            : throw new ArgumentOutOfRangeException(nameof(storyEvent), storyEvent, "The event has no cartridge number.");
    }
}
