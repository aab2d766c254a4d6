namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Draw family for the glass frames.
/// </summary>
internal static partial class MotherBrainGlassDraws
{
    /// <summary>Family that translates glass frames into room blocks.</summary>
    internal static RoomObjectDrawFamily<MotherBrainGlassDraw> Family { get; } =
        new RoomObjectDrawFamily<MotherBrainGlassDraw>(
            "Mother Brain glass",
            frame => RoomObjectDrawFamily<MotherBrainGlassDraw>.Defined(
                MotherBrainGlassObjectDrawDefinitions.Shapes,
                frame));
}
