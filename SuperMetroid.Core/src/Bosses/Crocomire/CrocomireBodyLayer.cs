/*
 * Drives Crocomire's body, tongue and melt visuals by changing the CrocomireEnemyState passed to
 * each call. The static helpers need nothing but that state: they reset tongue playback, show or
 * clip body frames, set melt distortion from body height, and place the tongue at a fixed X offset
 * from the body. Acid smoke is the only instance work, using the injected random source, room acid
 * line and effect-actor spawner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.World;
namespace SuperMetroid.Core.Bosses.Crocomire;
sealed partial class CrocomireBodyLayer : IStateGraphNode {
    private readonly RoomEffectActors _effectActors;
    private readonly EnemyPresentation _presentation;
    private readonly CrocomireEncounterAccess _access;
    private readonly EnemyRoomFx _roomFx;

    internal CrocomireBodyLayer(RoomEffectActors effectActors, EnemyPresentation presentation,
        CrocomireEncounterAccess access, EnemyRoomFx roomFx) {
        _effectActors = effectActors;
        _presentation = presentation;
        _access = access;
        _roomFx = roomFx;
    }

    /// <summary>
    /// Replaces any running playback with a fresh one from the given segment and restarts the
    /// clock, so earlier tongue progress is discarded.
    /// </summary>
    internal static void StartCrocomireTongueAnimation(CrocomireEnemyState state, CrocomireTongueSegment segment) {
        state.TonguePlayback = new AnimationPlayback<CrocomireTongueSegment>(
            CrocomireAnimations.TongueStartingWith(segment), AnimationPlace.StartOfAnimation);
        state.Tongue.AnimationClock.Restart();
    }

    internal static void HideCrocomireTongue(CrocomireEnemyState state) {
        state.TonguePlayback = new AnimationPlayback<CrocomireTongueSegment>(
            CrocomireAnimations.TongueStartingWith(CrocomireTongueSegment.Hidden),
            AnimationPlace.StartOfAnimation);
        // The clock is stopped as well as the presence hidden, so a hidden tongue does not advance
        // its animation.
        state.Tongue.AnimationClock.Stop();
        state.Tongue.Presence = state.Tongue.Presence.With(EnemyPresence.Hidden);
    }

    internal static void ShowCrocomireBodyFrame(CrocomireEnemyState state, BossBodyFrame frame) {
        state.BodyParts.Show(EnemyDefinitionId.Crocomire, frame);
    }

    internal static void ClearCrocomireBody(CrocomireEnemyState state) {
        state.BodyParts.Clear();
    }

    internal static void HideCrocomireBodyBelow(CrocomireEnemyState state, int roomRow) {
        // ShowAbove takes a body-relative row: room row 200 with the body at Y 160 passes 40.
        state.BodyParts.ShowAbove(roomRow - state.Body.Position.Y.Whole);
    }

    internal static void LevelCrocomireMeltDistortion(CrocomireEnemyState state) {
        state.Death.MeltDistortion = CrocomireMeltDistortion.Level(state.Body.Position.Y.Whole);
    }

    internal static void PlaceCrocomireTongue(CrocomireEnemyState state) {
        var body = state.Body;
        var tongue = state.Tongue;
        tongue.Position = tongue.Position.WithWhole(new Position16<RoomPixels>(body.Position.X.Whole + CrocomireFightDefinitions.TongueBodyXOffset,
            body.Position.Y.Whole));
        // Zeroing the draw offset makes the tongue draw exactly at the placed position.
        tongue.DrawOffset = Offset16<RoomPixels>.Zero;
    }

    internal void SpawnCrocomireAcidSmoke(CrocomireEnemyState state) {
        var death = state.Death;
        // Smoke spawns only on the step the wait ends, then the wait is rearmed for 6 steps.
        if (death.AcidSmokeWait.StepKeepsRunning())
            return;
        death.AcidSmokeWait.LastFor(6);
        int random = _access.ReadCrocomireRandom();
        int xOffset = CrocomireRandomDefinitions.AcidSmokeXOffset.Of(random);
        // Mirroring as -(x+1) keeps sides apart: 0 becomes -1 and 5 becomes -6.
        if (!CrocomireRandomDefinitions.AcidSmokeRisesOnRight.IsTakenBy(random))
            xOffset = -(xOffset + 1);
        int acidTop = _roomFx.FxOverlay.LavaAcidLine;
        // The cloud starts 16 pixels below the acid line, raised by a random rise.
        _effectActors.SpawnRoomEffectActor(
            OffRoomPlaces.Placed(new Offset16<RoomPixels>(
                state.Body.Position.X.Whole + xOffset,
                acidTop + 16 - CrocomireRandomDefinitions.AcidSmokeRise.Of(random))),
            RoomEffectActorKind.BigDustCloud, SpriteGraphics.SharedStandard);
    }
}
