/*
 * Maps a namespace-qualified type name to the call that declares that type's serializable state on
 * an IStateGraphRegistry. Each method is a string switch: a matching name triggers one
 * registration call and returns true, and an unknown name returns false without touching the
 * registry. Types that carry their own static __StateRegister hook register themselves with the
 * registry passed in. Enum types are declared through registry.Enum<T>, using a StateGraphName
 * built from the same text as the name. The two methods share nothing except the registry argument
 * each one receives, so they can be called in either order.
 */
namespace SuperMetroid.Core;

/// <summary>Generated serializable state declarations for SuperMetroid.Core.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one namespace-qualified type name and, if this batch lists it, runs that type's
    /// registration on the supplied registry. True means a registration call ran for the name;
    /// false means this batch does not list the name and the registry was not called. For example,
    /// "SuperMetroid.Core.Fx.WaveCycle" runs WaveCycle.__StateRegister and returns true.
    /// "SuperMetroid.Core.Map.MapCell" reaches default here and returns false, because only
    /// DeclaredIn109 lists that name.
    /// </summary>
    private static bool DeclaredIn108(string name, IStateGraphRegistry __registry)
    {
        // The switch compares the whole string using ordinal, case-sensitive equality, so a name
        // matches only if it is identical to a label; prefixes and partial names never match. C#
        // rejects duplicate case labels, so each name can appear at most once in this switch, and
        // the order of the cases does not change which one runs.
        switch (name)
        {
            // Each key is the type's namespace followed by its type name, spelled exactly as in
            // the call beneath it. If a type is renamed or moved to another namespace, the label
            // must change with it. Otherwise, lookups for the new name reach default and return
            // false, and the type's state is never declared through this method.
            case "SuperMetroid.Core.Assets.SpriteDrawPlace":
                // The global:: prefix makes the compiler resolve the path from the root namespace,
                // so a type or namespace inside SuperMetroid.Core that is itself named
                // SuperMetroid cannot capture this reference. The hook receives the same registry
                // object this method was given. This method does nothing else with the registry.
                global::SuperMetroid.Core.Assets.SpriteDrawPlace.__StateRegister(__registry);
                // Returning right after the single registration ends the lookup for this name. C#
                // does not let one case fall through into the next, so exactly one registration
                // call runs for each matching name.
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonReactions":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonWalkDestinations":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonWalkDestinations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileState":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCombat":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonCombat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainVisualDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainOnionRingState":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainOnionRingState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPainfulWalkingDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPainfulWalkingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnReservations":
                global::SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnReservations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCue":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BoostRestartAfterEcho":
                global::SuperMetroid.Core.Compatibility.BoostRestartAfterEcho.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SpecialAttackReplacesFirstShots":
                global::SuperMetroid.Core.Compatibility.SpecialAttackReplacesFirstShots.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyOwnerKeys":
                global::SuperMetroid.Core.Enemies.BossBodies.BossBodyOwnerKeys.__StateRegister(__registry);
                return true;
            // DeadTorizoEntity is registered through its own hook, while DeadTorizoSegment, in the
            // same namespace, is declared further down through the enum form. Which form a case
            // uses depends on the kind of type it names, not on its namespace.
            case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoEntity":
                global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonCue":
                global::SuperMetroid.Core.Enemies.Dragon.DragonCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipSavePromptRequested":
                global::SuperMetroid.Core.Enemies.Gunship.GunshipSavePromptRequested.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsSpawnSettings":
                global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdollitePartListingDefinitions":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleShell":
                global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleShell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metaree.MetareeEntity":
                global::SuperMetroid.Core.Enemies.Metaree.MetareeEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeWatchDefinitions":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeWatchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeCadenceDefinitions":
                global::SuperMetroid.Core.Enemies.NoobTube.NoobTubeCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileAnimations":
                global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchEntity":
                global::SuperMetroid.Core.Enemies.Owtch.OwtchEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypRockAnimation":
                global::SuperMetroid.Core.Enemies.Polyp.PolypRockAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.RipperEntity":
                global::SuperMetroid.Core.Enemies.Ripper.RipperEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardAnimations":
                global::SuperMetroid.Core.Enemies.Yard.YardAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardCrawlHeading":
                global::SuperMetroid.Core.Enemies.Yard.YardCrawlHeading.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardSuppressedCrawl":
                global::SuperMetroid.Core.Enemies.Yard.YardSuppressedCrawl.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Zoa.ZoaAnimations":
                global::SuperMetroid.Core.Enemies.Zoa.ZoaAnimations.__StateRegister(__registry);
                return true;
            // EnemyBombContext sits directly in SuperMetroid.Core.Enemies, so its key has one
            // dot-separated segment fewer than most of its neighbours. Because matching uses the
            // whole string, the key must stay exactly this short for as long as the type lives at
            // that level.
            case "SuperMetroid.Core.Enemies.EnemyBombContext":
                global::SuperMetroid.Core.Enemies.EnemyBombContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPickupAnimationDefinition":
                global::SuperMetroid.Core.Enemies.EnemyPickupAnimationDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindowMotions":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindowMotions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainSpriteState":
                global::SuperMetroid.Core.Frontend.Intro.IntroMotherBrainSpriteState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomFxSelection":
                global::SuperMetroid.Core.Fx.RoomFxSelection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.WaveCycle":
                global::SuperMetroid.Core.Fx.WaveCycle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SpecialBlockReactionKeys":
                global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReactionKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationPlace":
                global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationPlace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.XrayBlockRevealRules":
                global::SuperMetroid.Core.Rooms.XrayBlockRevealRules.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoSamusSetup":
                global::SuperMetroid.Core.Runtime.Attract.AttractDemoSamusSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho":
                global::SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusGlowSegment":
                global::SuperMetroid.Core.Samus.Colours.SamusGlowSegment.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementList":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementList.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.WaveSpecialAttackHoming":
                global::SuperMetroid.Core.Samus.Projectiles.WaveSpecialAttackHoming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusNoTransitionPose":
                global::SuperMetroid.Core.Samus.SamusNoTransitionPose.__StateRegister(__registry);
                return true;
            // From here to the default case, the keys name enum types. These are declared through
            // the registry's generic Enum method, because they have no __StateRegister hook of
            // their own to call.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind":
                // The StateGraphName is built from a string literal that repeats the case label,
                // so "SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind" appears twice. The two
                // copies must stay equal. The label decides which lookup name reaches this case,
                // while the literal is the name passed to the registry alongside the enum type. If
                // they drift apart, the enum would be declared under a different name from the one
                // used to find it.
                __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamCueKind"));
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidLintPart":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidLintPart>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidLintPart"));
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.EnemyDeathExplosion":
                __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDeathExplosion>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDeathExplosion"));
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDeparturePhase":
                __registry.Enum<global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDeparturePhase>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDeparturePhase"));
                return true;
            case "SuperMetroid.Core.Frontend.GamePhaseAudio":
                __registry.Enum<global::SuperMetroid.Core.Frontend.GamePhaseAudio>(new StateGraphName("SuperMetroid.Core.Frontend.GamePhaseAudio"));
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView"));
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSegment"));
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeamShape":
                __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeamShape>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeamShape"));
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBouncingBall":
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusBouncingBall>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusBouncingBall"));
                return true;
            // A null name matches no constant label and also lands here. So null, an empty string,
            // a name with different letter case such as "superMetroid.core.fx.WaveCycle", and any
            // name listed only in DeclaredIn109 all return false and leave the registry untouched.
            default:
                return false;
        }
    }

    /// <summary>
    /// Follows the same contract as DeclaredIn108 for a separate set of names. No name in this
    /// switch also appears in DeclaredIn108, so at most one of the two methods can return true for
    /// a given name. For example, "SuperMetroid.Core.Map.MapCell" returns true here after
    /// MapCell.__StateRegister runs, while "SuperMetroid.Core.Fx.WaveCycle" returns false here and
    /// true from DeclaredIn108.
    /// </summary>
    private static bool DeclaredIn109(string name, IStateGraphRegistry __registry)
    {
        // Types from one namespace can be split between the two batches. DraygonCombat is listed
        // in DeclaredIn108, while DraygonBurialEvir and DraygonIntroDanceDefinitions are listed
        // here. The batch a name lands in therefore cannot be inferred from its namespace, so
        // check both switches before adding or moving a name, to avoid creating a second entry.
        switch (name)
        {
            // Each hook called here runs on the registry instance passed into this method. If a
            // hook throws, the exception leaves this method without returning either true or
            // false. This method records nothing itself, so a failed registration leaves no trace
            // here.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorApproachDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorApproachDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.EncounterArtworkKeys":
                global::SuperMetroid.Core.Assets.EncounterArtworkKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvir":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvir.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonIntroDanceDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonIntroDanceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadPlace":
                global::SuperMetroid.Core.Bosses.Kraid.KraidHeadPlace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPartListingDefinitions":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyExplosionSpawnSettings":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjects":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoOwnedProjectileState":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoOwnedProjectileState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Artwork.SpawnedObjectSheet":
                global::SuperMetroid.Core.Enemies.Artwork.SpawnedObjectSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacBehavior":
                global::SuperMetroid.Core.Enemies.Cacatac.CacatacBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandObject":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorEvent":
                global::SuperMetroid.Core.Enemies.Elevator.ElevatorEvent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirReactions":
                global::SuperMetroid.Core.Enemies.Evir.EvirReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteBehavior":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingEscapeScenes":
                global::SuperMetroid.Core.Frontend.Ending.EndingEscapeScenes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingExplosionLayerMotion":
                global::SuperMetroid.Core.Frontend.Ending.EndingExplosionLayerMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation":
                global::SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation.__StateRegister(__registry);
                return true;
            // GameplaySnapshot is declared directly in SuperMetroid.Core.Frontend, one level above
            // neighbours such as Frontend.GameOver and Frontend.Ending. Its key follows the type's
            // actual namespace, not the deeper pattern of the labels around it.
            case "SuperMetroid.Core.Frontend.GameplaySnapshot":
                global::SuperMetroid.Core.Frontend.GameplaySnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.SpecialAirInsideReaction":
                global::SuperMetroid.Core.Fx.SpecialAirInsideReaction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.GameplayLatchedBossBody":
                global::SuperMetroid.Core.Gameplay.GameplayLatchedBossBody.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.MapCell":
                global::SuperMetroid.Core.Map.MapCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.FloorScene":
                global::SuperMetroid.Core.Rendering.FloorScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.PicturedPlane":
                global::SuperMetroid.Core.Rendering.PicturedPlane.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.XrayDimmingBlend":
                global::SuperMetroid.Core.Rendering.XrayDimmingBlend.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.GreyDoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges":
                global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RespawningGrappleBlockObject":
                global::SuperMetroid.Core.Rooms.RoomObjects.RespawningGrappleBlockObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlocks":
                global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlocks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.GameplayUpdateTransition":
                global::SuperMetroid.Core.Runtime.GameplayUpdateTransition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.SessionGameplayAudioQueues":
                global::SuperMetroid.Core.Runtime.SessionGameplayAudioQueues.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusShotBehavior":
                global::SuperMetroid.Core.Samus.Projectiles.SamusShotBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleDefinitions.__StateRegister(__registry);
                return true;
            // This starts the enum section of this batch. As in DeclaredIn108, each enum is
            // declared with registry.Enum<T> and a StateGraphName whose text matches the case
            // label character for character.
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidMotion":
                // The generic argument fixes which enum type is declared, while the StateGraphName
                // carries its text key. For KiHunterAcidMotion, both spell the same
                // namespace-qualified name. If they differed, the type would be paired with a key
                // other than the one used to look it up.
                __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidMotion>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidMotion"));
                return true;
            case "SuperMetroid.Core.Rendering.FloorColorBlend":
                __registry.Enum<global::SuperMetroid.Core.Rendering.FloorColorBlend>(new StateGraphName("SuperMetroid.Core.Rendering.FloorColorBlend"));
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RevealedBlockArrangement":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Backgrounds.RevealedBlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.RevealedBlockArrangement"));
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.GrappleReaction":
                __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.GrappleReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.GrappleReaction"));
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayVisorShadeMode":
                __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.XrayVisorShadeMode>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayVisorShadeMode"));
                return true;
            case "SuperMetroid.Core.Samus.Artwork.ChargeFlareSource":
                __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.ChargeFlareSource>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.ChargeFlareSource"));
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName":
                __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName"));
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamily":
                __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamily>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamily"));
                return true;
            // As in DeclaredIn108, unmatched and null names return false without calling the
            // registry. Because the two switches cover separate name sets, a name listed in
            // neither method returns false from both.
            default:
                return false;
        }
    }
}
