/*
 * Maps room effect actor kinds to the palette row they draw with. Draygon breath bubbles and
 * Draygon foam both use sprite row seven.
 */
using SuperMetroid.Core.Enemies.EffectActors;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

internal static partial class EffectActorPaletteRowDefinitions
{
    private const int DraygonSpriteRow = 7;

    internal static IReadOnlyDictionary<RoomEffectActorKind, int> Rows { get; } = new Dictionary<RoomEffectActorKind, int>
    {
        [RoomEffectActorKind.DraygonBreathBubbles] = DraygonSpriteRow,
        [RoomEffectActorKind.DraygonFoam] = DraygonSpriteRow,
    };
}
