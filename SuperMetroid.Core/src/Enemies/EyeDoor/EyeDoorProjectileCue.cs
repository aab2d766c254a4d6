using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Enemies.EyeDoor;

/// <summary>
/// Cue raised by a sweat animation beat for the owning projectile to handle.
/// </summary>
internal readonly partial record struct EyeDoorProjectileCue(EyeDoorProjectileCueKind Kind) : IStateGraphNode;
