/*
 * Runs Crocomire's fall through the bridge and its time in the acid. While the body walks right,
 * bridge blocks crumble in 16-pixel stages. At a threshold the bridge is cleared, an invisible
 * wall is published and vertical motion starts. Callers then run the sinking, submerged-rest and
 * rising steps; each one moves the body by a vertical speed with a sub-pixel carry, paces the acid
 * sounds with a countdown, spawns smoke and picks a melt animation by depth. The final sink
 * reopens the room and clears the wall, and bridge fragments are spawned one per call.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Crocomire's bridge, object-clearing, acid-bath, sinking and emergence.</summary>
internal sealed partial class CrocomireBridgeCollapse(
    EnemyRoomBinding room,
    EnemyProjectileEngine projectiles,
    RoomCameraDistance cameraDistance,
    CrocomireBodyLayer bodyLayer,
    CrocomireEncounterAccess access,
    CrocomireCombat combat)
{
    /// <summary>
    /// One approach step: the staged crumbling runs first. Once the body's whole X reaches 1600,
    /// the bridge collapses: the death stage advances, the body turns solid to Samus with a Y
    /// radius of 16, and both acid waits are rearmed with 1. For example, X 1599 only crumbles
    /// blocks.
    /// </summary>
    internal void HandleCrocomireBridgeThreshold(CrocomireEnemyState state)
    {
        RoomEnemyPlace body = state.Body;
        HandleCrocomireBridgeApproach(body, state.Death);
        if (body.Position.X.Whole < 1600) return;
        state.AdvanceDeathStage();
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.BridgeCollapsed);
        body.Contact = body.Contact.With(EnemyContact.SolidToSamus);
        state.StartVerticalMotion(CrocomireBridgeCollapseDefinitions.SinkStartingAcceleration);
        body.Radius = body.Radius.WithY(16);
        access.RequestCrocomireSound(CrocomireSoundDefinitions.BridgeCollapse);
        CrocomireDeathState death = state.Death;
        // Restarts the fragment index so SpawnNextCrocomireBridgeFragment begins again at fragment
        // 0.
        death.BridgeFragmentsSpawned = 0;
        death.AcidSmokeWait.LastFor(1);
        death.AcidSoundWait.LastFor(1);
        PublishCrocomireBridgeCollapseObjects();
        CrocomireBodyLayer.HideCrocomireTongue(state);
    }

    /// <summary>
    /// Maps X into 16-pixel stages from 1536; for example, X 1570 gives (1570 - 1536) / 16 = 2.
    /// ApproachStagesRun holds one past the last stage run, so each stage fires once while moving
    /// right. If X skips from stage 0 to 2, stage 1 never runs, because the count jumps to 3.
    /// </summary>
    private void HandleCrocomireBridgeApproach(RoomEnemyPlace body, CrocomireDeathState death)
    {
        int logicalX = body.Position.X.Whole;
        if (logicalX < 1536)
        {
            // Dropping back below 1536 resets the count, so every stage can fire again.
            death.ApproachStagesRun = 0;
            return;
        }
        int stage = (logicalX - 1536) / 16;
        // Stages already run, and indexes past the end of the table, do nothing.
        if (stage < death.ApproachStagesRun || stage >= CrocomireBridgeCollapseDefinitions.ApproachStages.Count)
            return;
        death.ApproachStagesRun = stage + 1;
        CrocomireBridgeApproachStage stageDefinition = CrocomireBridgeCollapseDefinitions.ApproachStages[stage];
        foreach (Position16<RoomBlocks> block in stageDefinition.CrumblingBlocks)
            access.PublishCrocomireObject(block, CrocomireArenaMutation.CrumbleBridgeBlock);
        RaiseBridgeDust(stageDefinition.Dust);
    }

    private void RaiseBridgeDust(Position16<RoomPixels> position) =>
        projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.BigDustCloud);

    /// <summary>
    /// Clears ten blocks in a row, going right from BridgeFirstBlock (x offsets 0 to 9). It then
    /// raises each collapse dust cloud and publishes the invisible wall that RunCrocomireFinalSink
    /// later clears.
    /// </summary>
    private void PublishCrocomireBridgeCollapseObjects()
    {
        for (int offset = 0; offset < 10; offset++)
            access.PublishCrocomireObject(
                CrocomireArenaDefinitions.BridgeFirstBlock + new Offset16<RoomBlocks>(offset, 0),
                CrocomireArenaMutation.ClearBridgeBlock);
        foreach (Position16<RoomPixels> dust in CrocomireBridgeCollapseDefinitions.CollapseDust)
            RaiseBridgeDust(dust);
        access.PublishCrocomireObject(
            CrocomireArenaDefinitions.BridgeWallBlock,
            CrocomireArenaMutation.CreateInvisibleWall);
    }

    /// <summary>
    /// Hides body parts lower than 288 pixels below the camera's Y.
    /// </summary>
    private static void HideCrocomireSunkenBody(CrocomireEnemyState state, Position16<RoomPixels> camera) =>
        CrocomireBodyLayer.HideCrocomireBodyBelow(state, camera.Y + 288);

    /// <summary>
    /// Shows the acid effects first, then moves the body down.
    /// </summary>
    internal void RunCrocomireSinkingComposite(
        CrocomireEnemyState state,
        CrocomireBodyInAcid body,
        Position16<RoomPixels> camera)
    {
        ShowCrocomireInAcid(state, body);
        RunCrocomireSink(state, camera);
    }

    /// <summary>
    /// Shows the acid effects first, then moves the body up.
    /// </summary>
    internal void RunCrocomireRisingComposite(CrocomireEnemyState state, CrocomireBodyInAcid body)
    {
        ShowCrocomireInAcid(state, body);
        RunCrocomireRise(state);
    }

    /// <summary>
    /// Only the whole body plays burn sounds and keeps its tongue placed; a melting body just
    /// counts down the pause.
    /// </summary>
    internal void RunCrocomireSubmergedRest(CrocomireEnemyState state, CrocomireBodyInAcid body)
    {
        if (body is CrocomireBodyInAcid.Whole)
        {
            RunCrocomireAcidSounds(state.Death);
            CrocomireBodyLayer.PlaceCrocomireTongue(state);
        }
        RunCrocomireSubmergedPause(state);
    }

    /// <summary>
    /// Smoke spawns on every call. Burn sounds play only for the whole body. The whole body maps to
    /// no illustration, so its current animation is left unchanged.
    /// </summary>
    private void ShowCrocomireInAcid(CrocomireEnemyState state, CrocomireBodyInAcid body)
    {
        if (body is CrocomireBodyInAcid.Whole)
            RunCrocomireAcidSounds(state.Death);
        bodyLayer.SpawnCrocomireAcidSmoke(state);
        if (MeltingPicture(body) is { } illustration)
            SelectCrocomireMeltAnimation(state, illustration);
    }

    /// <summary>
    /// Undefined enum values throw instead of falling through to an illustration.
    /// </summary>
    private static CrocomireMeltingIllustration? MeltingPicture(CrocomireBodyInAcid body) => body switch
    {
        CrocomireBodyInAcid.Whole => null,
        CrocomireBodyInAcid.MeltingFlesh => CrocomireMeltingIllustration.Flesh,
        CrocomireBodyInAcid.MeltingBareSkull => CrocomireMeltingIllustration.BareSkull,
        _ => throw new ArgumentOutOfRangeException(nameof(body), body, "Undefined CrocomireBodyInAcid.")
    };

    /// <summary>
    /// While the countdown runs, nothing happens. When it ends, it is rearmed to 32 and one burn
    /// sound is requested, so the sound repeats on a fixed cycle.
    /// </summary>
    internal void RunCrocomireAcidSounds(CrocomireDeathState death)
    {
        if (death.AcidSoundWait.StepKeepsRunning()) return;
        death.AcidSoundWait.LastFor(32);
        access.RequestCrocomireSound(CrocomireSoundDefinitions.AcidBurn);
    }

    internal static void RunCrocomireSubmergedPause(CrocomireEnemyState state)
    {
        // Nothing happens until the pause countdown ends. Then the stage advances and
        // MaximumSinkSpeed becomes the starting speed of the next movement.
        if (state.DeathStageWait.StepKeepsRunning()) return;
        state.AdvanceDeathStage();
        state.VerticalSpeed = CrocomireBridgeCollapseDefinitions.MaximumSinkSpeed;
    }

    /// <summary>
    /// One sinking step. It levels the melt distortion, forgets StepBack and places the tongue
    /// before checking the depth.
    /// </summary>
    internal static void RunCrocomireSink(CrocomireEnemyState state, Position16<RoomPixels> camera)
    {
        CrocomireBodyLayer.LevelCrocomireMeltDistortion(state);
        state.StepBack.Forget();
        CrocomireBodyLayer.PlaceCrocomireTongue(state);
        RoomEnemyPlace body = state.Body;
        // The depth check comes before the move, so Y can end up past 280 by the previous step's
        // distance. Zeroing the acceleration makes the next movement ramp its acceleration from
        // zero, and the 49-step wait times the submerged pause.
        if (body.Position.Y.Whole >= 280)
        {
            state.AdvanceDeathStage();
            state.DeathStageWait.LastFor(49);
            state.VerticalAcceleration = SignedSixteenSixteen.Zero;
            return;
        }
        // Acceleration grows by one increment per step up to its maximum. Speed then gains that
        // acceleration, capped at MaximumSinkSpeed.
        SignedSixteenSixteen acceleration =
            SignedSixteenSixteen.Min(
                state.VerticalAcceleration + CrocomireBridgeCollapseDefinitions.SinkAccelerationIncrement,
                CrocomireBridgeCollapseDefinitions.MaximumSinkAcceleration);
        state.VerticalAcceleration = acceleration;
        SignedEightEight thisStepSpeed =
            CrocomireSpeedGain.Gained(
                state.VerticalSpeed,
                acceleration,
                CrocomireBridgeCollapseDefinitions.MaximumSinkSpeed);
        state.VerticalSpeed = thisStepSpeed;
        // The carry keeps the sub-pixel remainder, so a speed below one pixel still moves the body
        // every few steps.
        body.Position = body.Position.WithWholeY(
            body.Position.Y.Whole + state.VerticalTravelCarry.WholePixelsCrossedBy(thisStepSpeed));
        state.VerticalTravelCarry = state.VerticalTravelCarry.After(thisStepSpeed);
        HideCrocomireSunkenBody(state, camera);
    }

    /// <summary>
    /// One rising step. It stops as soon as the whole Y is below 218, before the tongue is placed.
    /// Here the acceleration is taken away from the speed.
    /// </summary>
    internal static void RunCrocomireRise(CrocomireEnemyState state)
    {
        CrocomireBodyLayer.LevelCrocomireMeltDistortion(state);
        RoomEnemyPlace body = state.Body;
        if (body.Position.Y.Whole < 218)
        {
            state.AdvanceDeathStage();
            return;
        }
        CrocomireBodyLayer.PlaceCrocomireTongue(state);
        SignedSixteenSixteen acceleration =
            SignedSixteenSixteen.Min(
                state.VerticalAcceleration + CrocomireBridgeCollapseDefinitions.RiseAccelerationIncrement,
                CrocomireBridgeCollapseDefinitions.MaximumRiseAcceleration);
        state.VerticalAcceleration = acceleration;
        SignedEightEight thisStepSpeed = CrocomireSpeedGain.Lost(state.VerticalSpeed, acceleration);
        // A negative speed would turn the rise into a sink, so RiseSpeedAfterStalling replaces it.
        if (thisStepSpeed.IsNegative)
            thisStepSpeed = CrocomireBridgeCollapseDefinitions.RiseSpeedAfterStalling;
        state.VerticalSpeed = thisStepSpeed;
        body.Position = body.Position.WithWholeY(
            body.Position.Y.Whole + state.VerticalTravelCarry.WholePixelsCrossedBy(-thisStepSpeed));
        state.VerticalTravelCarry = state.VerticalTravelCarry.After(-thisStepSpeed);
    }

    internal static void SelectCrocomireMeltAnimation(
        CrocomireEnemyState state,
        CrocomireMeltingIllustration illustration)
    {
        // The deeper the body, the fewer rows show. For example, Y 250 gives TopThreeRows and Y
        // 240 gives TopFourRows.
        int bodyY = state.Body.Position.Y.Whole;
        CrocomireMeltRows submergedAmount = bodyY switch
        {
            >= 280 => CrocomireMeltRows.TopRow,
            >= 264 => CrocomireMeltRows.TopTwoRows,
            >= 248 => CrocomireMeltRows.TopThreeRows,
            _ => CrocomireMeltRows.TopFourRows
        };
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, MeltAnimations[illustration][submergedAmount]);
    }

    /// <summary>
    /// Sinks the bare skull. The rest runs only on a call where, after the sink step, the death
    /// stage entry is FlowDownRiver. That rest switches the music and animation, opens both bridge
    /// screens, deletes the tongue, clears the invisible wall, restores normal camera tracking and
    /// starts a 6-step skeleton countdown.
    /// </summary>
    internal void RunCrocomireFinalSink(CrocomireEnemyState state, Position16<RoomPixels> camera)
    {
        RunCrocomireSinkingComposite(state, CrocomireBodyInAcid.MeltingBareSkull, camera);
        if (state.DeathStage.Entry is not CrocomireDeathStage.FlowDownRiver) return;
        access.RequestCrocomireMusic(
            MusicRequest.SelectTrack(MusicTrack.BossRoomTension),
            MusicQueueDelay.Shortest);
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(
            state,
            CrocomireBodyAnimation.SkeletonFlowingDownRiver);
        room.Services.RoomScroll.Write(
            CrocomireCameraDefinitions.BridgeLeftScreen,
            RoomScrollState.OpenAlignedToTop);
        room.Services.RoomScroll.Write(
            CrocomireCameraDefinitions.BridgeScreen,
            RoomScrollState.OpenAlignedToTop);
        state.Tongue.Presence = state.Tongue.Presence.With(EnemyPresence.Deleted);
        access.PublishCrocomireObject(CrocomireArenaDefinitions.BridgeWallBlock, CrocomireArenaMutation.ClearInvisibleWall);
        cameraDistance.Request(CameraDistanceMode.NormalTracking);
        state.Death.SkeletonBaring = UpdateCountdown.Lasting(6);
    }

    /// <summary>
    /// Spawns one fragment per call until FragmentCount is reached. The index advances before
    /// allocation, so if no projectile is free, that fragment is skipped and not retried.
    /// </summary>
    internal void SpawnNextCrocomireBridgeFragment(CrocomireDeathState death)
    {
        int fragment = death.BridgeFragmentsSpawned;
        if (fragment >= CrocomireBridgeFragmentDefinitions.FragmentCount) return;
        death.BridgeFragmentsSpawned = fragment + 1;
        EnemyProjectile? projectile = projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.CrocomireBridgeCrumbling,
            combat.Debris,
            SpriteGraphics.SharedIn(CrocomireColours.WallShading),
            new CrocomireProjectileAnimation(
                combat.Debris,
                CrocomireProjectileSegment.BridgeFragment));
        if (projectile is null) return;
        // X comes from the fragment table by index. Y is fixed at whole 187 with fractions
        // cleared.
        projectile.Position = projectile.Position.WithWholeX(CrocomireBridgeFragmentDefinitions.XPosition(fragment));
        projectile.Position = projectile.Position.WithWholeY(187).WithoutFractions();
        projectile.Velocity = projectile.Velocity.WithX(SignedEightEight.Zero);
        // Fragments fall straight down at a random speed drawn from the room's random source.
        projectile.Velocity = projectile.Velocity.WithY(
            CrocomireRandomDefinitions.BridgeFragmentFallSpeed.Of(room.Random.Read()));
    }

    /// <summary>
    /// Looks up the melt animation by illustration, then by rows shown. It covers both
    /// illustrations and all four row amounts that SelectCrocomireMeltAnimation can choose.
    /// </summary>
    private static IdentityTable<CrocomireMeltingIllustration, IdentityTable<CrocomireMeltRows, CrocomireBodyAnimation>> MeltAnimations { get; } =
        new(new Dictionary<CrocomireMeltingIllustration, IdentityTable<CrocomireMeltRows, CrocomireBodyAnimation>>
        {
            [CrocomireMeltingIllustration.Flesh] = new(new Dictionary<CrocomireMeltRows, CrocomireBodyAnimation>
            {
                [CrocomireMeltRows.TopRow] = CrocomireBodyAnimation.MeltingFleshTopRow,
                [CrocomireMeltRows.TopTwoRows] = CrocomireBodyAnimation.MeltingFleshTopTwoRows,
                [CrocomireMeltRows.TopThreeRows] = CrocomireBodyAnimation.MeltingFleshTopThreeRows,
                [CrocomireMeltRows.TopFourRows] = CrocomireBodyAnimation.MeltingFleshTopFourRows
            }),
            [CrocomireMeltingIllustration.BareSkull] = new(new Dictionary<CrocomireMeltRows, CrocomireBodyAnimation>
            {
                [CrocomireMeltRows.TopRow] = CrocomireBodyAnimation.MeltingBareSkullTopRow,
                [CrocomireMeltRows.TopTwoRows] = CrocomireBodyAnimation.MeltingBareSkullTopTwoRows,
                [CrocomireMeltRows.TopThreeRows] = CrocomireBodyAnimation.MeltingBareSkullTopThreeRows,
                [CrocomireMeltRows.TopFourRows] = CrocomireBodyAnimation.MeltingBareSkullTopFourRows
            })
        });
}
