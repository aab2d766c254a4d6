using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal readonly partial record struct BlockBreakupSound(SoundEffectId Effect, SoundRequestPriority Priority)
    : IStateGraphNode;
