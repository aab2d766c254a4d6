using SuperMetroid.Core.Spatial;

using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The hand beam's speed and arena bounds.
/// </summary>
internal static partial class MotherBrainHandBeamDefinitions
{
    /// <summary>
    /// Twelve pixels, in 8.8 fixed point.
    /// </summary>
    internal static readonly SignedEightEight Speed =
        SignedEightEight.FromPixels(12);

    /// <summary>
    /// The arena's inner bounds, in room pixels.
    /// </summary>
    internal static readonly Position16<RoomPixels> ArenaTopLeft = new(0x0002, 0x0022);

    /// <summary>
    /// Between these corners the box spans 0xEE − 0x02 = 236 pixels across and 0xCE − 0x22 = 172
    /// pixels down.
    /// </summary>
    internal static readonly Position16<RoomPixels> ArenaBottomRight = new(0x00EE, 0x00CE);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MotherBrainHandBeamDefinitions)))
            return;
        __registry.Name(typeof(MotherBrainHandBeamDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamDefinitions"));
        // Registers the shape the two corner fields use.
        Position16<RoomPixels>.__StateRegister(__registry);
    }
}
