using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>The Ceres floor's actor pictures.</summary>
[StateGraph]
internal static partial class CeresFloorActorPictureKeys
{
    /// <summary>
    /// The first seven entries match the pictures CeresFloorActors.Of classifies; the rest are the
    /// pictures the Ceres floor drawings name. A picture added to one needs adding to the other.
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
            [CeresFloorActorPicture.ActBackground] = "ActBackground",
            [CeresFloorActorPicture.BuildForeground] = "BuildForeground",
            [CeresFloorActorPicture.Crater0] = "Crater0",
            [CeresFloorActorPicture.Crater1] = "Crater1",
            [CeresFloorActorPicture.Crater2] = "Crater2",
            [CeresFloorActorPicture.FrontViewCloseDoor] = "FrontViewCloseDoor",
            [CeresFloorActorPicture.RearViewCloseDoor] = "RearViewCloseDoor",
            [CeresFloorActorPicture.RearViewCloseDoorCool] = "RearViewCloseDoorCool",
            [CeresFloorActorPicture.SamusDownA] = "SamusDownA",
            [CeresFloorActorPicture.SamusDownB] = "SamusDownB",
            [CeresFloorActorPicture.SamusUpA] = "SamusUpA",
            [CeresFloorActorPicture.SamusUpB] = "SamusUpB",
            [CeresFloorActorPicture.SamusUpRest] = "SamusUpRest",
            [CeresFloorActorPicture.Ship0] = "Ship0",
            [CeresFloorActorPicture.Ship1] = "Ship1",
            [CeresFloorActorPicture.StationAndRearView] = "StationAndRearView",
        });
}
