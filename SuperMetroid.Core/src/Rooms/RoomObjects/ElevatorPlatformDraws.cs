using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Frame shapes come from ElevatorPlatformObjectDefinitions.Shapes, so changing a frame's shape
/// means editing those definitions.
/// </summary>
internal static partial class ElevatorPlatformDraws
{
	/// <summary>The elevator platform's draws, each frame's shape taken from the platform's definitions.</summary>
	internal static RoomObjectDrawFamily<ElevatorPlatformDraw> Family { get; } = new(
		"elevator-platform", frame => RoomObjectDrawFamily<ElevatorPlatformDraw>.Defined(ElevatorPlatformObjectDefinitions.Shapes, frame));
}
