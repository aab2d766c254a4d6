namespace SuperMetroid.Core.Gameplay;

using SuperMetroid.Core;

/// <summary>
/// A gameplay room's <see cref="RoomFrameLatch"/>—the room frame plus the
/// latched shown layers, the room backgrounds, the latched scene, the boss
/// body, and the per-room display state pinned for the frame.
/// </summary>
public sealed partial record OrdinaryRoomFrameLatch(SuperMetroid.Core.Hud.ShownHud Hud, SuperMetroid.Core.Hud.PicturedHud PicturedHud, GameplayRenderSnapshot Scrolls, SuperMetroid.Core.Fx.RoomFxOverlayRenderSnapshot? RoomFxOverlay, SuperMetroid.Core.Fx.RoomEffectOverlay EffectOverlay, SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCone? MorphBallEyeBeam, GameplayLatchedTints Tints, SuperMetroid.Core.Assets.ScreenLayers ShownLayers, RoomBackgrounds Rooms, GameplayLatchedScene Scene, GameplayLatchedBossBody Bosses, bool BossBodyHidden, SuperMetroid.Core.Bosses.Phantoon.PhantoonDisplaySnapshot Phantoon, LatchedFirefleaDarkness? Fireflea, int? TourianStatueVerticalOffset, SuperMetroid.Core.Samus.Abilities.XrayRevealPlane XrayReveal) : RoomFrameLatch(Hud, PicturedHud, Scrolls, RoomFxOverlay, EffectOverlay, MorphBallEyeBeam, Tints);
