using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>A skeleton Evir in Draygon's burial: where it starts, its heading and which way it faces.</summary>
[StateGraph]
internal readonly partial record struct DraygonBurialEvirDefinition(
    Offset16<RoomPixels> Start,
    TrigonometryAngle Heading,
    RoomEffectActorKind Kind);
