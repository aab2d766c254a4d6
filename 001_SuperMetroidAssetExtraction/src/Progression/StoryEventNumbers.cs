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
        StoryEvent.Z01,
        StoryEvent.Z02,
        StoryEvent.Z03,
        null,
        null,
        null,
        StoryEvent.Z04,
        StoryEvent.Z05,
        StoryEvent.Z06,
        StoryEvent.Z07,
        StoryEvent.Z08,
        StoryEvent.Z09,
        StoryEvent.Z10,
        StoryEvent.Z11,
        StoryEvent.Z12,
        StoryEvent.Z13,
        StoryEvent.Z14,
        StoryEvent.Z15,
        StoryEvent.Z16,
        StoryEvent.Z17,
        StoryEvent.Z18,
    ];

    /// <summary>Returns the cartridge event number for a story flag.</summary>
    public static int Number(this StoryEvent storyEvent)
    {
        // IndexOf returns -1 for a flag missing from the table; null slots never match.
        int number = Array.IndexOf(Numbered, storyEvent);
        // Example: Z04 sits at index 6, so it returns 6.
        return number >= 0
            ? number
            : throw new ArgumentOutOfRangeException(nameof(storyEvent), storyEvent, "The event has no cartridge number.");
    }
}
