/*
 * Holds the overlay look the elevator door shows on initialization, taken from its artwork by
 * name.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresElevatorDoorLookDefinitions
{
    internal static EncounterLook OverlayLook { get; } =
        new(EncounterArtwork.CeresElevatorDoor, "Overlay");
}
