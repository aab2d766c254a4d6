using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Every tilemap layout used by the intro cinematic.
/// </summary>
public sealed partial record IntroCinematicLayouts(
    IReadOnlyList<RoomBackgroundTilemapAtlas> BackgroundPages,
    RoomBackgroundTilemapAtlas PortraitTilemap,
    RoomBackgroundTilemapAtlas InitialNarrationTilemap,
    IntroFinalLineTilemap FinalLine,
    IntroEyeTilemapPresentation EyeFrames,
    RoomBackgroundTilemapAtlas ZebesRevealMap,
    CeresDestructionMaps CeresDestructionMaps) : IStateGraphNode;
