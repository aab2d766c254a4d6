namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Spatial;

/// <summary>
/// One leg of the Baby Metroid's flight route: the room position it flies toward and the
/// horizontal speed it uses when it leaves the screen the wrong way.
/// </summary>
internal readonly partial record struct BabyMetroidRouteLeg(
    Position16<RoomPixels> Target,
    SignedEightEight WrongWayOffScreenXSpeed) : IStateGraphNode;
