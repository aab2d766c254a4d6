/*
 * Depths at which an actor is drawn relative to the room's layers.
 */
namespace SuperMetroid.Core.Assets;

public enum ActorDepth
{
	BehindRoom,
	BehindRoomInFrontOfFloor,
	BehindFrontParts,
	InFront,
}
