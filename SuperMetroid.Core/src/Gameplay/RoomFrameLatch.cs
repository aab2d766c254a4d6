/*
 * Holds what one room frame shows: the HUD and its pictured form, scroll positions, room and
 * effect overlays, the optional morph-ball-eye beam cone, tints and paint colours. Hud goes to the
 * GameplayDisplayLatch base.
 */
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Gameplay;

public abstract partial record RoomFrameLatch(
	ShownHud Hud,
	PicturedHud PicturedHud,
	GameplayRenderSnapshot Scrolls,
	RoomFxOverlayRenderSnapshot? RoomFxOverlay,
	RoomEffectOverlay EffectOverlay,
	MorphBallEyeBeamCone? MorphBallEyeBeam,
	GameplayLatchedTints Tints) : GameplayDisplayLatch(Hud)
{
	/// <summary>
	/// These explicit init properties are set from the positional parameters, so they are used in
	/// place of generated ones.
	/// </summary>
	public PicturedHud PicturedHud { get; init; } = PicturedHud;
	public GameplayRenderSnapshot Scrolls { get; init; } = Scrolls;
	public RoomFxOverlayRenderSnapshot? RoomFxOverlay { get; init; } = RoomFxOverlay;
	public RoomEffectOverlay EffectOverlay { get; init; } = EffectOverlay;
	public MorphBallEyeBeamCone? MorphBallEyeBeam { get; init; } = MorphBallEyeBeam;
	public GameplayLatchedTints Tints { get; init; } = Tints;
	/// <summary>
	/// Colours is required and not positional, so every creation must also set it in an object
	/// initializer.
	/// </summary>
	public required FramePaint Colours { get; init; }
}
