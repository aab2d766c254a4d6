namespace SuperMetroid.Core.Gameplay;

using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// The per-frame display snapshot of a room with ONE flat Mode-7 floor. It
/// carries the full room frame state plus the floor itself.
///
/// <para>The floor is <see cref="Floor" /> (the floor transform plus every
/// sprite on it), its rendered map is <see cref="FloorMap" />, and
/// <see cref="BackgroundBand" /> is the background layer drawn with it.</para>
/// </summary>
public sealed partial record PerspectiveFloorFrameLatch(
    ShownHud Hud,
    PicturedHud PicturedHud,
    GameplayRenderSnapshot Scrolls,
    RoomFxOverlayRenderSnapshot? RoomFxOverlay,
    RoomEffectOverlay EffectOverlay,
    MorphBallEyeBeamCone? MorphBallEyeBeam,
    GameplayLatchedTints Tints,
    PerspectiveFloor Floor,
    AffineFloor FloorMap,
    RoomBackgroundLayer BackgroundBand) : RoomFrameLatch(
    Hud,
    PicturedHud,
    Scrolls,
    RoomFxOverlay,
    EffectOverlay,
    MorphBallEyeBeam,
    Tints);
