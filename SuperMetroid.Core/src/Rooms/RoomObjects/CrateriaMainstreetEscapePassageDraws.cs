/*
 * Builds the single draw family for the escape passage.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class CrateriaMainstreetEscapePassageDraws
{
    /// <summary>
    /// The shape function ignores the requested draw, so every draw yields the same two-cell open
    /// passage.
    /// </summary>
    internal static RoomObjectDrawFamily<CrateriaMainstreetEscapePassageObjectDefinitions.Draw> Family { get; } = new(
        name: "reveal and wall",
        shape: _ => CrateriaMainstreetEscapePassageObjectDefinitions.OpenPassage);
}
