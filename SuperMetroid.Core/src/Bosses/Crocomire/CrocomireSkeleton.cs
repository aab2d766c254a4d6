using System;
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Runs Crocomire's death sequence: the skeleton's drift behind the wall, the wall rumble, the wall break, the skeleton's fall
/// and collapse, and the reopening of the arena.
/// </summary>
internal sealed partial class CrocomireSkeleton
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly RoomCameraDistance _cameraDistance;
    private readonly CrocomireEncounterAccess _access;
    private readonly CrocomireCombat _combat;

    /// <summary>
    /// Binds the skeleton sequence to the room, enemy projectiles, presentation, drops, camera distance, and encounter services.
    /// </summary>
    internal CrocomireSkeleton(EnemyRoomBinding room,
                               EnemyProjectileEngine projectiles,
                               EnemyPresentation presentation,
                               EnemyDeathsAndDrops deathsAndDrops,
                               RoomCameraDistance cameraDistance,
                               CrocomireEncounterAccess access,
                               CrocomireCombat combat)
    {
        _combat = combat;
        _room = room;
        _projectiles = projectiles;
        _presentation = presentation;
        _deathsAndDrops = deathsAndDrops;
        _cameraDistance = cameraDistance;
        _access = access;
    }

    /// <summary>
    /// Moves the skeleton two pixels left per frame at the staging height until it passes the position behind the wall, where it
    /// is placed and the death stage advances.
    /// </summary>
    /// <param name="state">Crocomire's owned RAM.</param>
    internal static void RunCrocomireSkeletonRiver(CrocomireEnemyState state)
    {
        var body = state.Body;
        body.Position = body.Position.WithWholeX(body.Position.X.Whole - 2);
        // The X position is moved first and then checked, so an overshoot is absorbed. For
        // example, a skeleton one pixel right of the target lands one pixel left of it and is
        // snapped back onto the behind-wall position.
        if (body.Position.X.Whole < CrocomireSkeletonDefinitions.BehindWallPosition.X)
        {
            body.Position = body.Position.WithWhole(CrocomireSkeletonDefinitions.BehindWallPosition);
            state.AdvanceDeathStage();
        }

        else
        {
            // Y is pinned at the staging height on every frame until the skeleton reaches the
            // wall.
            body.Position = body.Position.WithWholeY(220);
        }
    }

    /// <summary>
    /// Waits until Samus is left of x=640, then switches the music, closes the hidden-wall screen, opens the bridge screen, raises
    /// the skeleton wall block, moves the camera to the right edge, makes body and tongue ignore Samus, hides the tongue, and arms
    /// the wall rumble.
    /// </summary>
    /// <param name="state">Crocomire's owned RAM.</param>
    /// <param name="samus">Current Samus state.</param>
    internal void RunCrocomireWaitBehindWall(CrocomireEnemyState state, SamusState samus)
    {
        // Until Samus is left of x=640, this stage returns every frame without side effects and
        // the death stage does not advance.
        if (samus.Position.X.Whole >= 640)
        {
            return;
        }

        _access.RequestCrocomireMusic(MusicRequest.SelectTrack(MusicTrack.KraidAndPhantoonBattle), MusicQueueDelay.Shortest);
        _room.Services.RoomScroll.Write(CrocomireCameraDefinitions.HiddenWallScreen, RoomScrollState.Closed);
        _room.Services.RoomScroll.Write(CrocomireCameraDefinitions.BridgeLeftScreen, RoomScrollState.OpenAlignedToTop);
        _access.PublishCrocomireObject(CrocomireArenaDefinitions.SkeletonWallBlock, CrocomireArenaMutation.CreateInvisibleWall);
        _cameraDistance.Request(CameraDistanceMode.RightEdge);
        var body = state.Body;
        // Removing both flags and adding IgnoresSamus back has the net effect of clearing
        // SolidToSamus and leaving IgnoresSamus set.
        body.Contact = body.Contact.Replace(clear: EnemyContact.IgnoresSamus | EnemyContact.SolidToSamus,
                                           set: EnemyContact.IgnoresSamus);
        state.Tongue.Contact = state.Tongue.Contact.With(EnemyContact.IgnoresSamus);
        state.Tongue.Presence = state.Tongue.Presence.With(EnemyPresence.Hidden);
        // The rumble starts from offset 0 on the first oscillation. With RumbleTowardExtreme
        // false, the first target is that oscillation's ReturnOffset.
        state.RumbleOscillation =
            ListStep<CrocomireRumbleOscillation>.FirstOf(CrocomireRumbleDefinitions.Oscillations);
        state.RumbleTowardExtreme = false;
        var death = state.Death;
        death.RumbleYOffset = 0;
        death.RumbleRepeatsLeft = UpdateCountdown.For(CrocomireRumbleDefinitions.Oscillations[0].Repeats);
        state.StepBack.Forget();
        body.Radius = body.Radius.WithY(56);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Moves the rumble offset toward the current oscillation's extreme and back, playing the rumble sound on each repeat. Once the
    /// oscillations run out, shows the wall spikes with the hurt-flash look and starts a 129-frame wait.
    /// </summary>
    /// <param name="state">Crocomire's owned RAM.</param>
    internal void RunCrocomireWallRumble(CrocomireEnemyState state)
    {
        var death = state.Death;
        // A null step means the oscillation list is used up. The 129-frame wait set here is
        // consumed by the reveal stage, which bares the skeleton on each frame of it.
        if (state.RumbleOscillation is not { } step)
        {
            state.DeathStageWait.LastFor(129);
            state.Colours.ShowWallSpikes();
            state.Body.Shading = state.Colours.OverSprites(EnemyShades.HurtFlashLook);
            // The tongue takes the body's hurt-flash shading so both parts flash together.
            state.Tongue.Shading = state.Body.Shading;
            state.AdvanceDeathStage();
            return;
        }

        var oscillation = step.Entry;
        var target = state.RumbleTowardExtreme ? oscillation.ExtremeOffset : oscillation.ReturnOffset;
        // Each repeat is two legs: the offset reaches ReturnOffset and turns toward the extreme,
        // then reaches ExtremeOffset and turns back. A repeat is counted only when the extreme is
        // reached.
        if (death.RumbleYOffset == target)
        {
            if (!state.RumbleTowardExtreme)
            {
                state.RumbleTowardExtreme = true;
            }

            else
            {
                state.RumbleTowardExtreme = false;
                // The rumble sound plays only while repeats remain. The frame that finds the count
                // spent moves on to the next oscillation and plays no sound.
                if (death.RumbleRepeatsLeft.IsRunning)
                {
                    _ = death.RumbleRepeatsLeft.Count();
                    _access.RequestCrocomireSound(CrocomireSoundDefinitions.WallRumble);
                }

                else
                {
                    state.RumbleOscillation = step.Following;
                    if (state.RumbleOscillation is { } next)
                    {
                        // When no oscillation follows, the countdown is left as it is, and the
                        // next frame takes the finishing branch above.
                        death.RumbleRepeatsLeft = UpdateCountdown.For(next.Entry.Repeats);
                    }
                }
            }
        }

        else
        {
            // The offset moves by Speed each frame and must land exactly on the target to turn, so
            // the gap to each target has to be a multiple of Speed.
            death.RumbleYOffset = death.RumbleYOffset >= target
                ? death.RumbleYOffset - oscillation.Speed
                : death.RumbleYOffset + oscillation.Speed;
        }
    }

    /// <summary>
    /// While the wait runs, keeps baring the skeleton. Then places the skeleton behind the wall, starts an 80-frame fall wait,
    /// swaps the wall blocks, clears the bridge, plays the crumble sound, starts the falling-apart animation, deletes every enemy
    /// projectile, spawns the spike-wall pieces, and plays the spike-wall break sound.
    /// </summary>
    /// <param name="state">Crocomire's owned RAM.</param>
    internal void RunCrocomireSkeletonRevealAndWallBreak(CrocomireEnemyState state)
    {
        var death = state.Death;
        // BareCrocomireSkeleton is called on each frame of the wait, but it shows the skeleton
        // look only on the frame its own countdown ends.
        if (state.DeathStageWait.StepKeepsRunning())
        {
            BareCrocomireSkeleton(death);
            return;
        }

        // The skeleton is placed back on the behind-wall position so that the break-out movement
        // starts from a fixed point.
        state.Body.Position = state.Body.Position.WithWhole(CrocomireSkeletonDefinitions.BehindWallPosition);
        death.SkeletonFallWait.LastFor(80);
        // The velocity is zeroed so the break-out acceleration builds up from rest.
        state.SkeletonVelocity = SignedSixteenSixteen.Zero;
        _access.PublishCrocomireObject(CrocomireArenaDefinitions.FightWallBlock, CrocomireArenaMutation.ClearInvisibleWall);
        _access.PublishCrocomireObject(CrocomireArenaDefinitions.SpikeWallBlock, CrocomireArenaMutation.CreateInvisibleWall);
        _access.PublishCrocomireObject(CrocomireArenaDefinitions.BreakThroughBridgeBlock, CrocomireArenaMutation.ClearBridge);
        _access.RequestCrocomireSound(CrocomireSoundDefinitions.Crumble);
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.SkeletonFallsApart);
        state.Colours.ShowSkeletonArm();
        state.Body.Shading = state.Colours.OverSprites(EnemyShades.HurtFlashLook);
        // Every enemy projectile is deleted first so that the debris spawned below can find free
        // slots, since spawning stops as soon as one allocation fails.
        foreach (var projectile in _projectiles.EnemyProjectiles)
        {
            projectile.Delete();
        }

        SpawnCrocomireSpikeWallPieces(state);
        _access.RequestCrocomireSound(CrocomireSoundDefinitions.SpikeWallBreak);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Accelerates the skeleton along X while it is left of x=224; when the fall wait ends, drops the velocity's fraction and starts
    /// the falling animation.
    /// </summary>
    internal static void RunCrocomireWallBreakDelay(CrocomireEnemyState state)
    {
        var death = state.Death;
        // Horizontal movement stops at x=224, but the fall wait below keeps counting regardless,
        // so the stage length is set by the 80-frame wait alone.
        if (state.Body.Position.X.Whole < CrocomireSkeletonDefinitions.BreakOutEndX)
        {
            state.SkeletonVelocity = AccelerateCrocomireSkeleton(state.SkeletonVelocity, CrocomireSkeletonDefinitions.BreakOut);
            state.Body.Position = state.Body.Position.WithX(state.Body.Position.X.MovedBy(state.SkeletonVelocity));
        }

        if (death.SkeletonFallWait.StepKeepsRunning())
        {
            return;
        }

        // Only whole pixels of speed carry into the arc.
        state.SkeletonVelocity = state.SkeletonVelocity.WithoutFraction();
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.SkeletonFalling);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Accelerates the skeleton along X while it falls at the arc's fixed speed; from x=576 on, plays the explosion and starts the
    /// falling-apart animation.
    /// </summary>
    internal void RunCrocomireSkeletonArc(CrocomireEnemyState state)
    {
        state.SkeletonVelocity = AccelerateCrocomireSkeleton(state.SkeletonVelocity, CrocomireSkeletonDefinitions.Arc);
        // Falling is at a constant speed, while the X velocity keeps accelerating up to its cap.
        state.Body.Position = state.Body.Position.WithY(state.Body.Position.Y.MovedBy(CrocomireSkeletonDefinitions.ArcFallSpeed));
        state.Body.Position = state.Body.Position.WithX(state.Body.Position.X.MovedBy(state.SkeletonVelocity));
        if (state.Body.Position.X.Whole < 576)
        {
            return;
        }

        _access.RequestCrocomireSound(CrocomireSoundDefinitions.BigExplosion);
        state.Tongue.Shading = state.Body.Shading;
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.SkeletonFallsApart);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Keeps accelerating the skeleton until it has collapsed, then shows the dead body, removes the skeleton wall block, and
    /// scatters the drops over the arena.
    /// </summary>
    /// <param name="samus">Samus state passed to the drop scatter.</param>
    internal void RunCrocomireSkeletonCollapse(CrocomireEnemyState state, SamusState samus)
    {
        // This stage only changes the velocity and never moves the position itself. It repeats
        // until the skeleton has collapsed.
        if (!state.SkeletonHasCollapsed)
        {
            state.SkeletonVelocity = AccelerateCrocomireSkeleton(state.SkeletonVelocity, CrocomireSkeletonDefinitions.Collapse);
            return;
        }

        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.Dead);
        // The corpse offset is applied once, on the frame the stage advances.
        state.Body.Position += CrocomireSkeletonDefinitions.CorpseOffset;
        state.Body.Radius = CrocomireArenaDefinitions.CorpseRadius;
        _access.PublishCrocomireObject(CrocomireArenaDefinitions.SkeletonWallBlock, CrocomireArenaMutation.ClearInvisibleWall);
        _deathsAndDrops.SpawnEnemyDropScatter(EnemyDefinitionId.Crocomire,
                                      16,
                                      576,
                                      EnemyDropScatterDefinitions.NarrowArenaHorizontalScatter,
                                      96,
                                      EnemyDropScatterDefinitions.ArenaBandVerticalScatter,
                                      samus);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Opens every arena screen and removes the spike-wall block.
    /// </summary>
    internal void FinishCrocomireArenaScrolls(CrocomireEnemyState state)
    {
        // This includes the hidden-wall screen that was closed when the skeleton went behind the
        // wall.
        foreach (var screen in CrocomireCameraDefinitions.ArenaScreens)
        {
            _room.Services.RoomScroll.Write(screen, RoomScrollState.OpenAlignedToTop);
        }

        _access.PublishCrocomireObject(CrocomireArenaDefinitions.SpikeWallBlock, CrocomireArenaMutation.ClearInvisibleWall);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Switches to the boss-room music, restores normal camera tracking, marks the area mini-boss defeated, and spawns dust on both
    /// sides of the corpse.
    /// </summary>
    internal void CompleteCrocomireBoss(CrocomireEnemyState state)
    {
        _access.RequestCrocomireMusic(MusicRequest.SelectTrack(MusicTrack.BossRoomTension), MusicQueueDelay.Shortest);
        _cameraDistance.Request(CameraDistanceMode.NormalTracking);
        _room.Services.Bosses.SetDefeated(DefeatedBosses.AreaMiniBoss);
        // One dust spawn is placed at each side of the corpse, 16 pixels away.
        _access.SpawnCrocomireDust(state, -16);
        _access.SpawnCrocomireDust(state, 16);
        state.AdvanceDeathStage();
    }

    /// <summary>
    /// Shows the skeleton look once the baring countdown ends.
    /// </summary>
    /// <param name="death">Death-sequence RAM holding the baring countdown.</param>
    internal void BareCrocomireSkeleton(CrocomireDeathState death)
    {
        // The look is shown only on the frame the countdown ends, not on every frame after it.
        if (death.SkeletonBaring.StepEnds())
        {
            _presentation.ShowLook(CrocomireSkeletonLookDefinitions.SkeletonLook);
        }
    }

    /// <summary>
    /// Adds the acceleration to the velocity, capped at the acceleration's whole-pixel maximum.
    /// </summary>
    private static SignedSixteenSixteen AccelerateCrocomireSkeleton(SignedSixteenSixteen velocity,
                                                                    CrocomireSkeletonAcceleration acceleration) =>
        (velocity + acceleration.PerUpdate).WithWholePixelsAtMost(acceleration.MaximumWholePixels);

    /// <summary>
    /// Spawns the spike-wall debris pieces in reverse table order, each below the spike-wall top by its depth, and stops when no
    /// projectile slot is free.
    /// </summary>
    internal void SpawnCrocomireSpikeWallPieces(CrocomireEnemyState state)
    {
        var graphics = SpriteGraphics.SpawnedBy(state.BodyOccupant, PictureShading.Standard);
        // Pieces spawn in reverse table order and spawning stops at the first failed allocation,
        // so when slots run short the entries at the start of the table are the ones left out.
        foreach (var piece in CrocomireSpikeMotionDefinitions.Pieces.Reverse())
        {
            var allocated = _projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.CrocomireSpikeWallPieces,
                                               _combat.Debris,
                                               graphics,
                                               new CrocomireProjectileAnimation(_combat.Debris,
                                                                                CrocomireProjectileSegment.SpikeWallPiece));
            if (allocated == null)
            {
                return;
            }

            allocated.Position = allocated.Position.WithWhole(CrocomireSkeletonDefinitions.SpikeWallTop +
                                                       new Offset16<RoomPixels>(0, piece.Depth));
            allocated.Velocity = PixelVelocity<RoomPixels>.Zero;
            _combat.Debris.SpikeWallPieces.Start(allocated,
                                                new CrocomireSpikeWallPieceState(piece));
            // Every other piece in the shared list has a null CrumbleSound.
            if (piece.CrumbleSound is { } crumble)
            {
                _access.RequestCrocomireSound(crumble);
            }
            // Fractions are cleared last, after Start, so the piece begins on whole pixels.
            allocated.Position = allocated.Position.WithoutFractions();
        }
    }
}
