/*
 * Fixed numbers and the starting sprite for the Ceres elevator arrival. __StateRegister only names
 * the class and registers the Offset16 of RoomPixels type; it catalogs none of these members.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresElevatorArrivalDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresElevatorArrivalDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(CeresElevatorArrivalDefinitions), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalDefinitions"));
        global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
    }

    /// <summary>
    /// In decimal, 0x3C is 60, 0x1C is 28, 0x61 is 97 and 0x48 is 72; LandingThresholdY is one
    /// above LandingSamusY.
    /// </summary>
    internal const int MovingPadWaitUpdates = 0x3C;
    internal const int MovingPadYOffset = 0x1C;
    internal const int StationaryPlatformY = 0x61;
    internal const int LandingSamusY = 0x48;
    internal const int LandingThresholdY = 0x49;
    /// <summary>
    /// A single shared sprite graphics built from the shaded ConcealerCleared artwork.
    /// </summary>
    internal static SpriteGraphics StartingGraphics { get; } =
        SpriteGraphics.SharedIn(PictureShading.Shaded(Artwork.CeresElevatorShades.ConcealerCleared));
    internal static Offset16<RoomPixels> SamusDescentStep { get; }= new(0, 1);
}
