/*
 * Applies the room side effects that one enemy frame pass asks for: wall, ceiling, arena and door
 * changes, acid and colour effects, scroll changes, escape timers, boss-defeat records and story
 * events. Callers hand in the pass output plus an EnemyRoomEffectSite, which supplies the level,
 * room objects, scrolls, colour effects and Samus state. Only Mother Brain's death steps and the
 * Ceres escape go through this instance's escape timer and shared game state. The other paths use
 * only the site.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

// Enemy frame pass output `ApplyEnemyRequestedRoomEffects` dispatch
//           — takes pass output + site and switches per concrete event
//           type onto the room-effect owners the game site already
//           encapsulates.
//           Boss/enemy logic emits requests; this owner applies them.
internal sealed partial class EnemyRoomEffects : IStateGraphNode
{
    /// <summary>
    /// Shared by StartCeresEscape and the Mother Brain death step; each only requests a start from
    /// the timer.
    /// </summary>
    private readonly EscapeTimer _escapeTimer;
    /// <summary>
    /// Receives boss-defeat records and story events from Mother Brain death steps.
    /// </summary>
    private readonly SharedGameState _system;

    internal EnemyRoomEffects(EnemyRoomEffectsDependencies dependencies)
    {
        _escapeTimer = dependencies.EscapeTimer;
        _system = dependencies.System;
    }

    internal void StartCeresEscape()
    {
        _escapeTimer.RequestCeresStart();
    }

    // Dispatches each concrete pass event type to the room-effect owners.
    internal void ApplyEnemyRequestedRoomEffects(
        EnemyFrameResult pass,
        EnemyRoomEffectSite site)
    {
        // Events are applied one at a time in the order pass.Events yields them, so later effects
        // see earlier ones already applied.
        foreach (EnemyPassEvent passEvent in pass.Events)
        {
            // There is no default branch, so an event of any type not listed here passes through
            // with no effect.
            switch (passEvent)
            {
                case BotwoonWallChange botwoonWall:
                    // Goes through a helper because opening Botwoon's wall also changes room
                    // scrolling.
                    ApplyBotwoonWallChange(botwoonWall.Mutation, site);
                    break;
                case SporeSpawnCeilingChange sporeSpawnCeiling:
                    site.RoomObjects.BossRoomMutations.SporeSpawnCeiling.Spawn(
                        site.Level,
                        sporeSpawnCeiling.Mutation);
                    break;
                case CrocomireArenaChange crocomireArena:
                    site.RoomObjects.BossRoomMutations.CrocomireArena.Spawn(
                        site.Level,
                        crocomireArena.Request);
                    break;
                case KraidRoomChange kraidRoom:
                    site.RoomObjects.BossRoomMutations.KraidRoom.Spawn(
                        site.Level,
                        kraidRoom.Request);
                    break;
                case MotherBrainDeathStepTaken deathStep:
                    // Needs instance state for the escape timer and game progress, unlike most
                    // cases here, which only touch the site.
                    ApplyMotherBrainDeathStep(deathStep.Step, site);
                    break;
                case MotherBrainAcidChange acid:
                    // Acid goes to the FX overlay rather than the boss-room mutation spawners.
                    site.FxOverlay.ApplyEntry(acid.Change);
                    break;
                case MotherBrainRoomChangeRequest roomChange:
                    site.RoomObjects.BossRoomMutations.MotherBrainRoom.Spawn(
                        site.Level,
                        roomChange);
                    break;
                case BabyMetroidWallChange babyMetroidWall:
                    site.RoomObjects.BossRoomMutations.BabyMetroidWall.Spawn(
                        site.Level,
                        babyMetroidWall.Request);
                    break;
                case PhantoonDoorChanged phantoonDoor:
                    site.RoomObjects.BossRoomMutations.PhantoonDoor.Spawn(
                        site.Level,
                        phantoonDoor.Change);
                    break;
                case ChozoStatueObjectAsked chozoStatueObject:
                    site.RoomObjects.ChozoStatue.SpawnChozoStatueObject(
                        site.Level,
                        chozoStatueObject.Request);
                    break;
                case ChozoStatueHandAsked chozoStatueHand:
                    site.RoomObjects.ChozoStatue.SpawnChozoStatueHand(
                        site.Level,
                        chozoStatueHand.Request,
                        chozoStatueHand.Hand);
                    break;
                case TorizoBellyGlowRequest bellyGlow:
                    // The glow request travels in the event.
                    site.ColourEffects.StartTorizoBellyGlow(
                        bellyGlow.Glow,
                        bellyGlow.Torizo,
                        site.Samus.EquippedItems);
                    break;
            }
        }
    }

    // Starts the enemy glows this pass began.
    internal static void StartEnemyGlows(
        EnemyFrameResult pass,
        EnemyRoomEffectSite site)
    {
        // Picks only EnemyGlowStarted entries from the pass by type; it needs no instance state,
        // so it is static.
        foreach (EnemyGlowStarted started in pass.All<EnemyGlowStarted>())
        {
            site.ColourEffects.StartEnemyGlow(started.Glow, site.Samus.EquippedItems);
        }
    }

    private static void ApplyBotwoonWallChange(
        BotwoonWallMutation mutation,
        EnemyRoomEffectSite site)
    {
        // The wall object is spawned for every mutation, but scrolls change only for the opened
        // right passage.
        site.RoomObjects.BossRoomMutations.BotwoonWall.Spawn(site.Level, mutation);

        if (mutation == BotwoonWallMutation.OpenedRightPassage)
        {
            foreach (Position16<RoomScreens> cell in BotwoonWallMutationDefinitions.OpenedScrollCells)
            {
                // Each listed screen cell is set to the same state, so every cell from the
                // definitions becomes open and top-aligned.
                site.Scrolls.SetRoomScreen(cell, RoomScrollState.OpenAlignedToTop);
            }
        }
    }

    internal void ApplyMotherBrainDeathStep(
        MotherBrainRainbowBeamAttackStepResult death,
        EnemyRoomEffectSite site)
    {
        // Colour effects start before any other death-step effect, each with Samus's equipped
        // items and false as its third argument.
        foreach (ColourEffectId effect in death.EscapeColourEffectRequests)
        {
            site.ColourEffects.Start(effect, site.Samus.EquippedItems, false);
        }

        // Each step effect is checked on its own, so one death step can trigger several of them,
        // in this fixed order.
        if (death.Starts(MotherBrainStepEffect.GetUpRelease))
        {
            site.Samus.Drained.RelinquishGetUp();
        }

        if (death.Starts(MotherBrainStepEffect.EscapeTimerStart))
        {
            _escapeTimer.RequestMotherBrainStart();
        }

        if (death.Starts(MotherBrainStepEffect.DefeatRecord))
        {
            // Records the area mini-boss flag for the site's current area.
            _system.RecordBossesDefeated(
                site.Area,
                DefeatedBosses.AreaMiniBoss);
        }

        if (death.Starts(MotherBrainStepEffect.ZebesTimebombEvent))
        {
            _system.SetEvent(StoryEvent.ZebesTimebombSet);
        }
    }

    // Takes the pending downward-gate projectile requests; while X-ray
    // suspends enemy projectiles they are consumed without spawning.
    internal static void ApplyPendingDownwardGateProjectileRequests(EnemyRoomEffectSite site)
    {
        foreach (DownwardGateProjectileRequest request in site.RoomObjects.Gates
            .TakeDownwardGateProjectileRequests())
        {
            // Suspension is read for each request, so a change during the loop would affect only
            // the requests still left.
            if (!site.Samus.Xray.AreEnemyProjectilesSuspended)
            {
                site.Enemies.RoomObjectRequests.ApplyDownwardGateProjectileRequest(request);
            }
        }
    }
}
