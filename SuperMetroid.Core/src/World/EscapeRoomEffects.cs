/*
 * Runs the escape sequence's per-step room effects and draws the gameplay actors into a shared
 * sprite buffer each frame. EscapeShakingMain is a room main routine that stores an explosion site
 * and an optional diagonal quake, and passes both to StepEscapeRoom on every Run. StepEscapeRoom
 * first steps the diagonal shake countdown, then may place a random explosion near the camera.
 * GameplayActorDrawing writes sprites in a fixed layer order: projectiles and front actors, then
 * Samus and her effects, then enemies. Enemies meant for the front are prepared after Samus but
 * are inserted at a buffer place reserved before her. While the death sequence owns Samus, only
 * the death sequence's draws are made.
 */
#nullable disable warnings

using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
// In-game escape sequence effects per simulated room step: randomness from
// the shared system state, shake changes through the room's earthquake.
// Honours time freeze.

namespace SuperMetroid.Core.World;

internal sealed partial class EscapeRoomEffects : IStateGraphNode
{

    internal EscapeRoomEffects
        (GameplayTimeFreeze freeze,
        FrameClock clock,
        SharedGameState system)
    { _freeze = freeze; _clock = clock; _system = system; }

    
    /// <summary>
    /// Calls _system.NextRandom in a fixed order: the diagonal roll, then the explosion place, then
    /// the spawn value. Changing that order shifts every later random number in the shared
    /// sequence.
    /// </summary>
    internal void StepEscapeRoom
        (RoomScope room,
        EscapeExplosionSite site,
        EscapeDiagonalQuake? diagonal)
    {
        RoomEnemySystem roomEnemies = room.Enemies;
        // A null diagonal means the room has no diagonal quake, so only the explosion logic runs.
        // This block sits outside the freeze check, so the countdown and the diagonal roll still
        // run while time is frozen.
        if (diagonal is not null)
        {
            EscapeDiagonalShaking shaking = diagonal.Shaking;
            EscapeQuakeCarriedAcrossRooms carried =
                diagonal.Countdown;
            // A random number is drawn only while the countdown is zero. During a running diagonal
            // spell, no diagonal roll is made.
            if (!carried!.Countdown.IsZero)
            {
                carried!.Countdown = carried!.Countdown.Decrement()
                    .Remaining;
                // On the step the countdown reaches zero, the shake goes back to horizontal,
                // ending the diagonal spell.
                if (carried!.Countdown.IsZero)
                    roomEnemies.Earthquake.ChangeShake
                        (shaking!.Horizontal);
            }
            else if (shaking!.TurnsDiagonal.IsTakenBy(
                _system.NextRandom()))
            {
                // The step that turns the shake diagonal sets the countdown to 42 but does not
                // decrement it. Counting down starts on the next step.
                carried!.Countdown = WrappingCountdown.Start(42);
                roomEnemies.Earthquake.ChangeShake(
                    shaking!.Diagonal);
            }
        }
        // A freeze stops only the explosions. The diagonal countdown above and AfterExplosions
        // below still run.
        if (!_freeze.TimeIsFrozen)
        {
            if (site.Cadence.IsDue(_clock.Counter))
            {
                // One random number drives both the X and the Y screen offset, so the two offsets
                // are not chosen independently.
                int randomNumber = _system.NextRandom();
                // The explosion place is the camera's pixel position plus the screen offsets. For
                // example, a camera at (256, 512) with offsets (40, 100) gives (296, 612) in room
                // pixels.
                Position16<RoomPixels> place =
                    new(room.Camera.PixelPosition.X +
                        ZebesEscapeDefinitions.ExplosionScreenX.Of
                            (randomNumber),
                        room.Camera.PixelPosition.Y +
                        ZebesEscapeDefinitions.ExplosionScreenY.Of
                            (randomNumber));
                // Converted to block coordinates so the site can test the level data at that tile.
                Position16<RoomBlocks> block =
                    RoomGridConversions.ToRoomBlock(place);
                // If the site rejects the block, nothing spawns, but the first random number has
                // still been used up. The spawn takes a second, separate random number.
                if (site.GoesOffOver(room.LevelData, block))
                    roomEnemies.RoomObjectSpawns.SpawnEscapeExplosion
                        (place, _system.NextRandom(),
                        site.KindLeftOpen(block));
            }
        }
        // Runs on every step, including frozen steps and steps with no explosion.
        site.AfterExplosions(roomEnemies.Earthquake);
    }

    private readonly GameplayTimeFreeze _freeze;
    private readonly FrameClock _clock;
    /// <summary>
    /// Shared game state that serves as the source of the escape's random numbers.
    /// </summary>
    private readonly SharedGameState _system;    
}
internal sealed partial class EscapeShakingMain : IRoomMain, IStateGraphNode
{
    public EscapeShakingMain
        (EscapeExplosionSite
        site,
        EscapeDiagonalQuake? diagonal)
    { this.site = site; this.diagonal = diagonal; }
    /// <summary>
    /// Hands the whole step to the escape effects object carried by the update. It never asks for a
    /// room transition or any other outcome.
    /// </summary>
    public RoomMainOutcome Run(RoomMainUpdate update)
    {
        update.Escape.StepEscapeRoom(update.Room,
            site, diagonal);
        return RoomMainOutcome.None;
    }

    private EscapeExplosionSite site;
    private EscapeDiagonalQuake? diagonal;
}
internal sealed partial class GameplayActorDrawing : IStateGraphNode
{
    /// <summary>
    /// Builds a new wrapper around the projectile sheets on each access. Every draw call below gets
    /// it from here.
    /// </summary>
    private ProjectileDrawArtwork ProjectileArtwork =>
        new(_artwork.ProjectileSheets);

    internal GameplayActorDrawing
        (GameplayActorDrawingDependencies dependencies)
    {
        _artwork = dependencies.Artwork;
        _attractSession = dependencies.AttractSession;
        _playerActions = dependencies.PlayerActions;
        _display = dependencies.Display;
        _freeze = dependencies.Freeze;
        _clock = dependencies.Clock;
        _sprites = dependencies.Sprites;
        _player = dependencies.Player;
    }

    /// <summary>
    /// Call order is part of the behaviour: sprites appended earlier sit earlier in _sprites.
    /// Colour updates, arm cannon updates, trail advances and input snapshots happen here as well
    /// as drawing.
    /// </summary>
    internal void DrawGameplayActors(RoomScope room,
    SamusState samus,
    SamusDrawOwner owner,
    SamusColourEffects colourEffects,
    SamusDeathSequenceStepResult? deathStep)
    {
        bool samusDeath = owner == SamusDrawOwner.DeathSequence;
        if (!samusDeath)
        {
            room.BombProjectiles.Draw(_sprites,
                room.Camera.PixelPosition, ProjectileArtwork);
            room.Projectiles.DrawExplosions(_sprites,
                room.Camera.PixelPosition,
                ProjectileArtwork);
        }
        // While X-ray suspends enemy projectiles, the in-front actors and the in-front enemy
        // projectiles are both skipped.
        if (!samusDeath &&
            !samus.Xray.AreEnemyProjectilesSuspended)
        {
            foreach (var enemy in room.ActorsInFrontOfSamus)
                enemy.DrawInFrontOfSamus(_sprites,
                    room.Enemies.Presentation,
                    room.Camera.PixelPosition);
            // The hit burst artwork depends on the beam combination currently equipped. The freeze
            // flag is passed through to the projectile drawer.
            room.Enemies.Projectiles.
                DrawEnemyProjectilesInFrontOfSamus(
                _sprites,room.Camera.PixelPosition,
                new SamusHitBurstArtwork(ProjectileArtwork,
                SamusBeamCombinations.Of(samus.EquippedBeams)),
                _freeze.TimeIsFrozen);
        }
        // Reserves the buffer position before any Samus sprite is added. The front enemy sprites
        // prepared later are inserted here.
        SpriteDrawPlace enemyBehind = _sprites.NextPlace();
        if (colourEffects == SamusColourEffects.Active &&
            !samusDeath)
        {
            // Colours advance only when colour effects are active and Samus is not dying.
            AdvanceSamusColours(room,samus);
        }
        if (samusDeath)    
        {
            // With no death step result, nothing is drawn for Samus on this frame.
            if (deathStep is { } deathSequenceStep)
                samus.DeathSequence.Draw(deathSequenceStep.Draws,
                    samus,_sprites,room.Camera.PixelPosition,
                    _display.ActiveTurningFloor);
        }
        else
        {
            // The arm cannon update and the speed echo advance run before all three drawing
            // branches below.
            samus.ArmCannon.Update(samus);
            samus.HorizontalSpeed.
                AdvanceDepartingSpeedEchoes
                (samus.Position.Whole);
            // While an elevator is active and Samus is in a forward-facing pose, she is drawn only
            // on frames where the ride cadence is due. On other frames nothing of her is drawn.
            // This branch also skips particles, the charge flare and the arm cannon draw.
            if (room.Enemies.Elevator.ElevatorStatus !=
                ElevatorActorStatus.Inactive &&
                SamusPoseMetadata.IsForwardFacingPose(
                samus.Pose))
            {
                if (SamusCadenceDefinitions.ElevatorRideDrawn.IsDue
                        (_clock.Counter))
                    samus.Presentation.DrawWithoutFlicker(
                        samus,_sprites,room.Camera.PixelPosition,
                        _display.ActiveTurningFloor);
            }
            else if (samus.Shinespark.Phase is ShinesparkPhase.Crash
                or ShinesparkPhase.CrashHold)
            {
                // A shinespark crash draws the body first and then the crash echoes over it.
                samus.Presentation.Draw(
                    samus,_sprites,room.Camera.PixelPosition,
                    _clock.Counter,_display.ActiveTurningFloor);
                samus.Presentation.
                    DrawShinesparkCrashEchoes(samus,_sprites,
                    room.Camera.PixelPosition,_clock.Counter);
            }
            else
            {
                // The grapple phase picks one of three paths: Beam, None, or another mode that
                // draws neither a grapple flare nor a charge flare.
                SamusGrappleDrawing grapple = SamusGrappleBeamDrawing.
                    DrawingFor(samus.Grapple.Phase);
                if (grapple == SamusGrappleDrawing.Beam)
                {
                    // The firing origins are settled before the flare, so the flare and the
                    // connected beam drawn later use the same origin.
                    SamusGrappleMovement.SettleFiringOrigins
                        (samus);
                    SamusGrappleBeamDrawing.
                        DrawFlareBeforeSamus(samus,_sprites,
                        room.Camera.PixelPosition,
                        ProjectileArtwork);
                }
                else if (grapple == SamusGrappleDrawing.None)
                {
                    // The charge flare is advanced only when no grapple is drawn. If any part of
                    // it shows, the ceiling enemy is notified.
                    ChargeFlareComponents lanternComponents =
                        room.Projectiles.AdvanceChargeFlare(
                        samus);
                    if (lanternComponents.ShowsAny)
                        room.Enemies.PuyoCeilingTurn.
                            ChargeFlareDrawn();
                    room.Projectiles.DrawChargeFlare(
                        _sprites,samus,
                        room.Camera.PixelPosition,
                        lanternComponents,
                        _display.ActiveTurningFloor,
                        new ChargeFlareArtwork
                        {   Placement = _artwork.ChargeFlarePlacement,
                            Sheets = ProjectileArtwork
                        });
                }
                // The liquid effect waits advance before the particles update, and the particles
                // use the current water surface line.
                samus.LiquidPhysics.EffectWaits.Advance();
                samus.Presentation.Particles.UpdateAndDraw(_sprites,
                    room.Camera.PixelPosition,
                    samus.LiquidPhysics.UntestedWaterSurfaceLine,
                    samus.Artwork.Sheets);
                // The arm cannon is drawn either before or after the body, depending on DrawOrder.
                // With any other order value, it is not drawn here.
                if (samus.ArmCannon.DrawOrder ==
                    SamusArmCannonDrawOrder.BeforeBody)
                    samus.ArmCannon.Draw(_sprites,samus,
                        room.Camera.PixelPosition,
                        _clock.Counter);
                samus.Presentation.Draw(samus,
                    _sprites,room.Camera.PixelPosition,
                    _clock.Counter,
                    _display.ActiveTurningFloor);
                if (samus.ArmCannon.DrawOrder ==
                    SamusArmCannonDrawOrder.AfterBody)
                    samus.ArmCannon.Draw(_sprites,samus,
                        room.Camera.PixelPosition,
                        _clock.Counter);
                // The beam path adds the connected grapple beam after the body. Every other path
                // draws the speed booster echoes and the released crash echoes instead.
                if (grapple == SamusGrappleDrawing.Beam)
                {
                    SamusGrappleBeamDrawing.DrawConnectedBeam
                        (samus.Grapple,_sprites,
                        room.Camera.PixelPosition,
                        samus.Artwork.Sheets.Get
                            (SpriteSheetId.Grapple));
                }
                else
                {
                    samus.Presentation.DrawSpeedBoosterEchoes(
                        samus,_sprites,
                        room.Camera.PixelPosition);
                    samus.Presentation.
                        DrawReleasedShinesparkCrashEchoes(
                        samus,_sprites,
                        room.Camera.PixelPosition,
                        _clock.Counter);
                }
            }
        }
        if (!samusDeath)
        {
            room.Projectiles.DrawLiveProjectiles(_sprites,
                room.Camera.PixelPosition,ProjectileArtwork);
            // The trails advance between the live projectiles and the trail draw, so the trails
            // are drawn in their advanced state.
            room.Projectiles.AdvanceTrails(_freeze.TimeIsFrozen);
            room.Projectiles.DrawTrails(_sprites,
                room.Camera.PixelPosition,ProjectileArtwork);
            // The input snapshot is taken after Samus is drawn. The hurt flash then reacts to
            // health lost on this frame.
            samus.InputSnapshot.SnapshotDrawInput(
                _playerActions.Current,
                _playerActions.NewlyPressed);
            SamusInputSnapshot.UpdateHurtFlashFromHealthLoss
                (samus);
            // In the attract demo, auto jump is reinstated after every snapshot.
            if (_attractSession.IsAttractDemo)
                samus.InputSnapshot.AutoJump.Reinstate();
            SamusPostDrawAudio.Step(samus,
                _player.PreviousMovementTypeForXray,
                _playerActions.Current);
        }
        if (!samusDeath)
        {
            // The enemy draw list is advanced once and shared by the front pass and the behind
            // pass.
            IReadOnlyList<EnemyDrawList.PreparedEnemyDraw>
                preparedEnemies =
                room.Enemies.Drawing.Advance
                    (room.Camera.PixelPosition);
            // Front enemies go into a separate buffer so they can be spliced in at enemyBehind
            // rather than appended after Samus.
            SpriteFrameBuffer enemyFront = new();
            room.Enemies.Drawing.DrawInFrontOfSamus(preparedEnemies,
                enemyFront,room.Camera.PixelPosition);
            _sprites.InsertAt(enemyBehind,enemyFront);
            room.Enemies.Drawing.DrawBehindSamus(preparedEnemies,
                _sprites,room.Camera.PixelPosition,
                samus);
        }
        if (!samusDeath &&
            !samus.Xray.AreEnemyProjectilesSuspended)
        {
            room.Enemies.Projectiles.
                DrawEnemyProjectilesBehindSamus(
                _sprites,room.Camera.PixelPosition,
                _freeze.TimeIsFrozen);
        }
        if (!samusDeath)
        {
            // Each pass scene steps and then publishes its sprites before the next scene runs.
            foreach (
                IEnemyPassScene passScene
                in room.Enemies.PassScenes)
            {
                passScene.StepAfterActors();
                passScene.Publish(_sprites,
                    room.Camera.PixelPosition);
            }
        }
    }

    /// <summary>
    /// Colour updates form a priority chain. The suit shade always runs first. Drained colouring,
    /// when it reports true, ends the method. A true beam charge glow skips the speed booster,
    /// shinespark, crystal flash and X-ray colourings, but the Metroid and hurt flashes still run.
    /// A true Metroid attachment flash skips the hurt flash.
    /// </summary>
    private void AdvanceSamusColours(
        RoomScope room,SamusState samus)
    {
        samus.HorizontalSpeed.ShowDueSuitShade(
            _player.Colours,samus.EquippedItems);
        if (samus.Drained.UpdateColouring(_player.Colours,
            samus.EquippedItems))
            return;
        if (!room.Projectiles.UpdateBeamChargeGlow(
            _player.Colours,samus,
            room.FxOverlay.VisorAnimation))
        {
            SamusMovementType movementType =
                SamusPoseMetadata.ReadMovementType(samus);
            samus.HorizontalSpeed.UpdateSpeedBoosterGlow(
                _player.Colours,
                    new SpeedBoosterGlowFrame
                    {   MovementType = movementType,
                        SpinPlace =
                            SpeedBoosterGlowFrame.SpinPlaceOf(
                            samus,movementType),
                        EquippedItems = samus.EquippedItems,
                        SuppressActiveSpeedBoosterGlow =
                            samus.SpecialColouring.Holder !=
                            SamusSpecialColouringKind.None,
                        BottomBoundarySubmerged =
                            samus.LiquidPhysics.
                                IsBottomBoundarySubmerged(samus)
                    });
            samus.Shinespark.UpdateColouring(_player.Colours,
                samus.EquippedItems);
            samus.CrystalFlash.UpdateColouring(
                _player.Colours,samus);
            samus.Xray.UpdateColouring(_player.Colours,
                samus.EquippedItems);
        }
        if (SamusMetroidAttachmentFlash.Update(_player.Colours,
            samus))
            return;
        SamusHurtFlash.Update(_player.Colours,samus,
            _playerActions.Current);
    }

    private readonly RuntimeArtwork _artwork;
    private readonly IAttractDemoState _attractSession;
    private readonly GameplayActionInput _playerActions;
    private readonly GameplayDisplayState _display;
    private readonly GameplayTimeFreeze _freeze;
    private readonly FrameClock _clock;
    /// <summary>
    /// The single frame buffer that every draw call here appends to, and into which the front enemy
    /// buffer is inserted.
    /// </summary>
    private readonly SpriteFrameBuffer _sprites;
    private readonly SamusFrameState _player;
}
