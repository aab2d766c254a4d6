using System.Collections.Immutable;

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public static partial class PhantoonPath
{
    // The list is built once, from the shared string, and holds every step as a 16-bit offset
    // (doc/dev/designs/phantoon/boss-enemy-model.md). Each character is a number keypad heading,
    // which names the step to take to the next place.
    internal static IReadOnlyList<Offset16<RoomPixels>> Places { get; } = PhantoonPathDefinitions.Directions
        .Select(StepOf)
        .ToList()
        .AsReadOnly();

    public static ListStep<Offset16<RoomPixels>> At(int place) => ListStep<Offset16<RoomPixels>>.At(Places, place);

    /// <summary>
    /// There is no step for '5', so a standing-still heading fails here like any other unknown
    /// character.
    /// </summary>
    private static Offset16<RoomPixels> StepOf(char direction)
    {
        // This runs inside the static initializer of Places. A failure surfaces wrapped in a
        // TypeInitializationException the first time PhantoonPath is used.
        if (!PhantoonPathDefinitions.Steps.TryGetValue(direction, out var step))
            throw new System.InvalidOperationException(
                $"Phantoon's path names the direction '{direction}', which no step stands for.");
        return step;
    }
}
