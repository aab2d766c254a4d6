/*
 * Whether an actor keeps its draw order or goes in front of other actors.
 */
namespace SuperMetroid.Core.Assets;

public enum ActorLayering
{
	InDrawOrder,
	InFrontOfActors,
}
