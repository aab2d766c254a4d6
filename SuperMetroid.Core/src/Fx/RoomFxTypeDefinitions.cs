/*
 * Maps each room effect type to its fixed traits: the overlay motion it uses and which extra
 * behaviors it turns on. RoomFxTypes reads its overlay checks through Types. Every flag defaults
 * to false, so an entry names only the flags it enables; Lava shares the LavaOrAcid motion with
 * Acid but alone bubbles.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Fx;

internal static partial class RoomFxTypeDefinitions
{
    internal static readonly IdentityTable<RoomFxType, RoomFxTypeDefinition> Types = new(new Dictionary<RoomFxType, RoomFxTypeDefinition>
    {
        [RoomFxType.None] = new(RoomFxOverlayMotion.None),
        [RoomFxType.Lava] = new(RoomFxOverlayMotion.LavaOrAcid, BubblesAmbiently: true),
        [RoomFxType.Acid] = new(RoomFxOverlayMotion.LavaOrAcid),
        [RoomFxType.Water] = new(RoomFxOverlayMotion.Water, WavesBackground: true),
        [RoomFxType.Spores] = new(RoomFxOverlayMotion.Spores),
        [RoomFxType.Rain] = new(RoomFxOverlayMotion.Rain),
        [RoomFxType.Fog] = new(RoomFxOverlayMotion.Fog),
        [RoomFxType.ScrollingSky] = new(RoomFxOverlayMotion.None, SpawnsSkyBands: true),
        [RoomFxType.Fireflea] = new(RoomFxOverlayMotion.None, DarkensWithFirefleas: true),
        [RoomFxType.TourianEntranceStatue] = new(RoomFxOverlayMotion.Water),
        [RoomFxType.CeresRidley] = new(RoomFxOverlayMotion.None),
        [RoomFxType.CeresElevator] = new(RoomFxOverlayMotion.None),
        [RoomFxType.CeresHaze] = new(RoomFxOverlayMotion.None),
    });
}
