/*
 * Holds fixed pixel offsets for moving between the Torizo's rising and walking postures, and
 * registers the class name and its offset type with the state graph. Each offset is a
 * two-component value measured in room pixels.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoPostureDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Stops at once if the class was already begun, so the nested offset registration happens
        // only once.
        if (!__registry.Begin(typeof(TorizoPostureDefinitions))) return;

        __registry.Name(
            typeof(TorizoPostureDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoPostureDefinitions"));
        // Registered here because every property below returns this offset type.
        Offset16<RoomPixels>.__StateRegister(__registry);
    }

    /// <summary>
    /// Each value is a fixed pair built once and shared, and negative second components appear only
    /// in the three transitions between rising and nearly upright.
    /// </summary>
    internal static Offset16<RoomPixels> SeatedToRising { get; } = new(9, 0);
    internal static Offset16<RoomPixels> RisingToCrouched { get; } = new(6, -6);
    internal static Offset16<RoomPixels> CrouchedToHalfRisen { get; } = new(7, -6);
    internal static Offset16<RoomPixels> HalfRisenToNearlyUpright { get; } = new(-5, -7);
    internal static Offset16<RoomPixels> NearlyUprightToStepping { get; } = new(16, 0);
    internal static Offset16<RoomPixels> SteppingToWideStance { get; } = new(7, 0);
}
