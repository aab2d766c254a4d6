using System.Collections.Generic;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Headings rise by 16 per entry, from 24 to 104. Starts mirror in pairs: each x plus its partner's
/// x is 511 (678 + -167), rows match, and facing flips after the third.
/// </summary>
internal static partial class DraygonBurialEvirDefinitions
{
    /// <summary>The six Evirs in spawn order, from right to left.</summary>
    internal static IReadOnlyList<DraygonBurialEvirDefinition> InSpawnOrder { get; } =
    [
        new DraygonBurialEvirDefinition(new Offset16<RoomPixels>(678, 229), new TrigonometryAngle(24), RoomEffectActorKind.EvirFacingLeft),
        new DraygonBurialEvirDefinition(new Offset16<RoomPixels>(538, 89), new TrigonometryAngle(40), RoomEffectActorKind.EvirFacingLeft),
        new DraygonBurialEvirDefinition(new Offset16<RoomPixels>(355, 13), new TrigonometryAngle(56), RoomEffectActorKind.EvirFacingLeft),
        new DraygonBurialEvirDefinition(new Offset16<RoomPixels>(156, 13), new TrigonometryAngle(72), RoomEffectActorKind.EvirFacingRight),
        new DraygonBurialEvirDefinition(new Offset16<RoomPixels>(-27, 89), new TrigonometryAngle(88), RoomEffectActorKind.EvirFacingRight),
        new DraygonBurialEvirDefinition(new Offset16<RoomPixels>(-167, 229), new TrigonometryAngle(104), RoomEffectActorKind.EvirFacingRight),
    ];
}
