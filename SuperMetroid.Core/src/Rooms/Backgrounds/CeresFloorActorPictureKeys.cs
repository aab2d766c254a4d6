/*
 * Pairs each Ceres floor actor picture with a string key and hands that table to an InstalledKeys
 * instance, built once when the class is initialized.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>The Ceres floor's actor pictures.</summary>
[StateGraph]
internal static partial class CeresFloorActorPictureKeys
{
    /// <summary>
    /// Lists all seven pictures that CeresFloorActors.Of classifies, each keyed by a string
    /// spelling its enum member's name.
    /// </summary>
    internal static InstalledKeys<CeresFloorActorPicture> Installed { get; } = new(
        new Dictionary<CeresFloorActorPicture, string>
        {
            [CeresFloorActorPicture.ElevatorLight] = "ElevatorLight",
            [CeresFloorActorPicture.ElevatorDark] = "ElevatorDark",
            [CeresFloorActorPicture.BabyVertical] = "BabyVertical",
            [CeresFloorActorPicture.BabyRound] = "BabyRound",
            [CeresFloorActorPicture.BabyHorizontal] = "BabyHorizontal",
            [CeresFloorActorPicture.WingsRaised] = "WingsRaised",
            [CeresFloorActorPicture.WingsLowered] = "WingsLowered",
        });
}
