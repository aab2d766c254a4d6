using SuperMetroid.Core.Enemies.EffectActors;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Pairs a burial effect sprite with its definition.
/// </summary>
internal sealed partial record DraygonBurialEvir(
    RoomEffectActor Sprite,
    DraygonBurialEvirDefinition Definition
);
