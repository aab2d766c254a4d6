/*
 * Maps a fully qualified type name to the one registration step for that type, working on an
 * IStateGraphRegistry supplied by the caller. Each of the two lookup methods is a string switch.
 * On a match it performs exactly one registration and returns true; otherwise it touches nothing
 * and returns false. Registration takes two forms. A type with its own static __StateRegister
 * member is handed the registry and does the work itself, while an enum is registered directly
 * through the registry's generic Enum method with a StateGraphName built from the same text as its
 * case label. Nothing is stored here between calls, so any record of what was registered lives
 * only in the registry.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Checks name against this method's list and, on a match, registers that single type into
    /// __registry and returns true. The match is the ordinal, case-sensitive comparison a C# string
    /// switch performs, so only the exact namespace-qualified text is found. For example,
    /// "SuperMetroid.Core.Rooms.SaveChoice" matches, while "SaveChoice" or
    /// "superMetroid.Core.Rooms.SaveChoice" reaches the default, returns false and makes no call on
    /// the registry. A null name also reaches the default, because a null string equals no constant
    /// label.
    /// </summary>
    private static bool DeclaredIn29(string name, IStateGraphRegistry __registry)
    {
        // A string switch cannot hold two identical case labels, so adding a name already listed
        // in this method stops the build. The textual order of the cases has no effect on which
        // one runs. Only whole-string equality matters; there is no prefix or namespace matching.
        switch (name)
        {
            // Each case in this run passes the registry unchanged to the named type's static
            // __StateRegister and reports true only after that call returns. If the call throws,
            // the exception leaves this method and no bool is returned. The compiler checks the
            // type reference on each line but not the label string, so moving or renaming a type
            // means updating the label text by hand, or lookups by the new name will return false.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamMotion": SuperMetroid.Core.Areas.Ceres.CeresSteamMotion.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Assets.KeyedSubstitution": SuperMetroid.Core.Assets.KeyedSubstitution.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Audio.RoomSoundStopKeys": SuperMetroid.Core.Audio.RoomSoundStopKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyLayer": SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyLayer.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyDependencies": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyDependencies.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEnemyState": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHealthBandDefinitions": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHealthBandDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamStepRequests": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamStepRequests.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPatterns": SuperMetroid.Core.Bosses.Phantoon.PhantoonPatterns.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyArenaDefinitions": SuperMetroid.Core.Bosses.Ridley.CeresRidleyArenaDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyEntity": SuperMetroid.Core.Bosses.Ridley.CeresRidleyEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFlightState": SuperMetroid.Core.Bosses.Ridley.RidleyFlightState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.BullBackwardStep": SuperMetroid.Core.Compatibility.BullBackwardStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.ShotAndProjectileSquares": SuperMetroid.Core.Compatibility.ShotAndProjectileSquares.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.StraddledTerrainTail": SuperMetroid.Core.Compatibility.StraddledTerrainTail.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraColorDefinitions": SuperMetroid.Core.Enemies.Animals.DachoraColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkCadenceDefinitions": SuperMetroid.Core.Enemies.FallingSparks.FallingSparkCadenceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaReactions": SuperMetroid.Core.Enemies.Fireflea.FirefleaReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipMotionDefinitions": SuperMetroid.Core.Enemies.Gunship.GunshipMotionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HoppersBehavior": SuperMetroid.Core.Enemies.Hoppers.HoppersBehavior.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings": SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypRockAnimations": SuperMetroid.Core.Enemies.Polyp.PolypRockAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampReactions": SuperMetroid.Core.Enemies.Powamp.PowampReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileVacancy": SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileVacancy.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugSpawnSettings": SuperMetroid.Core.Enemies.Sbug.SbugSpawnSettings.__StateRegister(__registry); return true;
            // Types declared directly in a parent namespace are keyed the same way as nested ones,
            // by their complete dotted name. Here that is
            // "SuperMetroid.Core.Enemies.EnemyCollisionHitbox", with no shortening for the
            // shallower namespace.
            case "SuperMetroid.Core.Enemies.EnemyCollisionHitbox": SuperMetroid.Core.Enemies.EnemyCollisionHitbox.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.EnemyDeathExplosions": SuperMetroid.Core.Enemies.EnemyDeathExplosions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Escape.EscapeTypewriterState": SuperMetroid.Core.Escape.EscapeTypewriterState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition": SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageIdKeys": SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageIdKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCinematicOverreads": SuperMetroid.Core.Frontend.Intro.IntroCinematicOverreads.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Map.MapLandmarkDefinitions": SuperMetroid.Core.Frontend.Map.MapLandmarkDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPresentationDefinitions": SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPresentationDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Input.ControllerActionKeys": SuperMetroid.Core.Input.ControllerActionKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureResolver": SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureResolver.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.BrinstarDoorDefinitions": SuperMetroid.Core.Rooms.Doors.BrinstarDoorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomDefinition": SuperMetroid.Core.Rooms.RoomDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Runtime.AutomaticCheckpointSaver": SuperMetroid.Core.Runtime.AutomaticCheckpointSaver.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationDelayFrame": SuperMetroid.Core.Samus.Poses.SamusAnimationDelayFrame.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread": SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileAccelerations": SuperMetroid.Core.Samus.Projectiles.SamusProjectileAccelerations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileCooldownDefinitions": SuperMetroid.Core.Samus.Projectiles.SamusProjectileCooldownDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.SamusSuitDamage": SuperMetroid.Core.Samus.SamusSuitDamage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.RoomView": SuperMetroid.Core.Spatial.RoomView.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.SignedEightEight": SuperMetroid.Core.Spatial.SignedEightEight.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.World.RoomStates.NorfairRoomEnemyPopulationDefinitions": SuperMetroid.Core.World.RoomStates.NorfairRoomEnemyPopulationDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.World.RoomStates.WreckedShipRoomEnemyPopulationDefinitions": SuperMetroid.Core.World.RoomStates.WreckedShipRoomEnemyPopulationDefinitions.__StateRegister(__registry); return true;
            // This is the last case that delegates to a type's own hook. The cases after it call
            // no member of the named type and go through the registry's Enum method instead.
            case "SuperMetroid.Core.World.RoomScopeConstruction": SuperMetroid.Core.World.RoomScopeConstruction.__StateRegister(__registry); return true;
            // The label and the type argument name the same enum. A caller passing this exact
            // string gets the registration for that enum type and no other.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamAction":
                // For an enum, the registry is called with the enum as its type argument, a
                // StateGraphName whose text repeats the case label and whose second argument is an
                // empty collection expression, and the literal false. What that flag and the empty
                // collection change is decided inside the registry, and every enum case in both
                // methods passes the same two values.
                __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresSteamAction>(
                    new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamAction", []),
                    false); return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatue":
                __registry.Enum<SuperMetroid.Core.Areas.Tourian.TourianStatue>(
                    new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatue", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox":
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathPhase":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathPhase>(
                    new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathPhase", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3FightPhase":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3FightPhase>(
                    new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3FightPhase", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyGrabState":
                __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyGrabState>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyGrabState", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw":
                __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw>(
                    new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraw", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCueKind":
                __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCueKind>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonCueKind", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Hibashi.HibashiAction>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiAction", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubePieceMotion":
                __registry.Enum<SuperMetroid.Core.Enemies.NoobTube.NoobTubePieceMotion>(
                    new StateGraphName("SuperMetroid.Core.Enemies.NoobTube.NoobTubePieceMotion", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCueKind":
                __registry.Enum<SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCueKind>(
                    new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCueKind", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaser":
                __registry.Enum<SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaser>(
                    new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaser", []),
                    false); return true;
            case "SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction":
                __registry.Enum<SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction>(
                    new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction", []),
                    false); return true;
            // Worked trace: name "SuperMetroid.Core.Rooms.SaveChoice" lands here. Enum<SaveChoice>
            // is called once with StateGraphName("SuperMetroid.Core.Rooms.SaveChoice", []) and
            // false, then the method returns true.
            case "SuperMetroid.Core.Rooms.SaveChoice":
                __registry.Enum<SuperMetroid.Core.Rooms.SaveChoice>(
                    new StateGraphName("SuperMetroid.Core.Rooms.SaveChoice", []),
                    false); return true;
            // Any name not listed in this switch, including null, an empty string or a name that
            // appears only in DeclaredIn30, ends here with the registry untouched. A false result
            // therefore means "not this method's name", not that a registration failed.
            default: return false;
        }
    }
    /// <summary>
    /// Has the same contract as DeclaredIn29 over a different set of names. An exact match
    /// registers one type into __registry and returns true, and anything else returns false without
    /// a call. The two switches are independent, so a name found by one method is reported false by
    /// the other unless it is listed in both.
    /// </summary>
    private static bool DeclaredIn30(string name, IStateGraphRegistry __registry)
    {
        // Because each method has its own switch, the compiler does not catch a name repeated
        // across DeclaredIn29 and DeclaredIn30. Such a name would be registered by whichever
        // method received it, and by both if both were called with it.
        switch (name)
        {
            // These delegating cases work as in DeclaredIn29. The named type's __StateRegister
            // receives the registry, and true is returned once it completes without throwing.
            case "SuperMetroid.Core.Assets.PictureParts": SuperMetroid.Core.Assets.PictureParts.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBehavior": SuperMetroid.Core.Bosses.Crocomire.CrocomireBehavior.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidLintState": SuperMetroid.Core.Bosses.Kraid.KraidLintState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonAudioRequests": SuperMetroid.Core.Bosses.Phantoon.PhantoonAudioRequests.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyHurtFlashShowing": SuperMetroid.Core.Bosses.Ridley.RidleyHurtFlashShowing.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailAction": SuperMetroid.Core.Bosses.Ridley.RidleyTailAction.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyWallImpactDefinitions": SuperMetroid.Core.Bosses.Ridley.RidleyWallImpactDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSwayRadius": SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSwayRadius.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraws": SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraws.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.FrameClock": SuperMetroid.Core.Compatibility.FrameClock.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyPartDefinitions": SuperMetroid.Core.Enemies.BossBodies.BossBodyPartDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand": SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEntity": SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneEnemyState": SuperMetroid.Core.Enemies.FuneNamihe.FuneEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperAnimationDefinitions": SuperMetroid.Core.Enemies.Hoppers.HopperAnimationDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteComposite": SuperMetroid.Core.Enemies.Magdollite.MagdolliteComposite.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.PipeBugAnimationChoices": SuperMetroid.Core.Enemies.PipeBugs.PipeBugAnimationChoices.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterSection": SuperMetroid.Core.Enemies.Shutters.GrowingShutterSection.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings": SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Zoa.ZoaEnemyState": SuperMetroid.Core.Enemies.Zoa.ZoaEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Hud.HudEnergyTankImage": SuperMetroid.Core.Hud.HudEnergyTankImage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Map.ExploredAreaJsonDocument": SuperMetroid.Core.Map.ExploredAreaJsonDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Map.MapCellShadeKeys": SuperMetroid.Core.Map.MapCellShadeKeys.__StateRegister(__registry); return true;
            // Like every case here, the string must be the complete name, in this case
            // "SuperMetroid.Core.Progression.GameTimeState". Passing only the final segment finds
            // nothing.
            case "SuperMetroid.Core.Progression.GameTimeState": SuperMetroid.Core.Progression.GameTimeState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet": SuperMetroid.Core.Rooms.Artwork.RoomBlockSheet.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomLevelData": SuperMetroid.Core.Rooms.LevelData.RoomLevelData.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDraws": SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDraws.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusDeathSequenceDefinitions": SuperMetroid.Core.Samus.Abilities.SamusDeathSequenceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions": SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrameKeys": SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrameKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.PlainTerrain": SuperMetroid.Core.Samus.Movement.PlainTerrain.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeeds": SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeeds.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusWallContactAnimationDefinitions": SuperMetroid.Core.Samus.Movement.SamusWallContactAnimationDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SpecialAirContact": SuperMetroid.Core.Samus.Movement.SpecialAirContact.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAerialPoseTransitions": SuperMetroid.Core.Samus.Poses.SamusAerialPoseTransitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombBlastTimeline": SuperMetroid.Core.Samus.Projectiles.PowerBombBlastTimeline.__StateRegister(__registry); return true;
            // This is the last delegating case in this method, and the enum registrations follow.
            // Keeping the label and the qualified call in step is the only link between a caller's
            // string and the type that gets registered.
            case "SuperMetroid.Core.Saves.SaveJson": SuperMetroid.Core.Saves.SaveJson.__StateRegister(__registry); return true;
            // Enum cases in this method use the same shape as in DeclaredIn29: the enum as type
            // argument, a StateGraphName holding the label text with an empty second argument, and
            // false.
            case "SuperMetroid.Core.Areas.Ceres.CeresBabySegment":
                __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresBabySegment>(
                    new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabySegment", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment":
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckMovement":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckMovement>(
                    new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckMovement", []),
                    false); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeSegment":
                __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeSegment>(
                    new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeSegment", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAction>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAction", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueKind":
                __registry.Enum<SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueKind>(
                    new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueKind", []),
                    false); return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind":
                __registry.Enum<SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind", []),
                    false); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSpriteFamily":
                __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingSpriteFamily>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingSpriteFamily", []),
                    false); return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteScreen":
                __registry.Enum<SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteScreen>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteScreen", []),
                    false); return true;
            case "SuperMetroid.Core.Frontend.Title.TitleBabySegment":
                __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleBabySegment>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Title.TitleBabySegment", []),
                    false); return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorSweatSegment":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.EyeDoorSweatSegment>(
                    new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorSweatSegment", []),
                    false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw>(
                    new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw", []),
                    false); return true;
            // Worked trace: name "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun" calls
            // Enum<ProjectileTrailRun> once and returns true. A second call with the same name
            // calls the registry again, because this method keeps no memory of earlier lookups;
            // how a repeat is handled is left to the registry.
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun":
                __registry.Enum<SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun>(
                    new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun", []),
                    false); return true;
            // Unlisted names, null included, end here. False means this method made no
            // registration and left __registry as it was.
            default: return false;
        }
    }
}
