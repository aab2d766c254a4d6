/*
 * Defines the Chozo statue draw family, built from the shared shape definitions.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.Chozo;

internal static partial class ChozoStatueDraws
{
    /// <summary>
    /// Each frame is resolved through Defined against ChozoStatueObjectDrawDefinitions.Shapes.
    /// </summary>
    internal static RoomObjectDrawFamily<ChozoStatueDraw> Family { get; } =
        new("Chozo statue", static frame => RoomObjectDrawFamily<ChozoStatueDraw>.Defined(
            ChozoStatueObjectDrawDefinitions.Shapes,
            frame));
}
