/*
 * Maps a fully qualified type name to the call that registers that type with an
 * IStateGraphRegistry, for three fixed groups of names. Each of the three methods switches on the
 * name string. For most names it passes the registry to the named type's own static
 * __StateRegister method. For enum types it instead calls the registry's generic Enum method with
 * a StateGraphName built from the same name, plus a boolean flag. A method returns true once that
 * call has finished, and returns false without touching the registry for any name outside its own
 * list; the methods share no state and depend only on their two arguments.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph {
    /// <summary>
    /// Handles one group of 39 names: 29 types that register themselves through __StateRegister,
    /// followed by 10 enum types registered directly through __registry.Enum. The name must be the
    /// full dotted namespace path with no global:: prefix. For example,
    /// "SuperMetroid.Core.Input.ControllerButtons" matches, but "ControllerButtons" or
    /// "global::SuperMetroid.Core.Input.ControllerButtons" falls to the default and gives false. If
    /// a registration call throws, the exception leaves the method before any return, so true means
    /// that call completed.
    /// </summary>
    private static bool DeclaredIn52(string name, IStateGraphRegistry __registry) {
        // A C# switch on a string uses ordinal, case-sensitive equality, so a name that differs
        // only in letter case is not matched. A null name matches no case label and reaches the
        // default, giving false rather than throwing. Duplicate case labels do not compile, so
        // each name can appear at most once in this switch, and the order of the cases never
        // changes which one runs.
        switch (name) {
            // Each type-registration case passes the registry unchanged to the named type's static
            // __StateRegister and then returns true; what gets recorded is decided inside that
            // type. The global:: prefix makes name lookup start at the root namespace, so the
            // dotted path is never resolved relative to the enclosing SuperMetroid.Core namespace.
            case "SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueEyeLookDefinitions": global::SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueEyeLookDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState": global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.SamusRainbowFractionStep": global::SuperMetroid.Core.Bosses.MotherBrain.SamusRainbowFractionStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyMovement": global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyMovement.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.KraidEyeGlow": global::SuperMetroid.Core.Compatibility.KraidEyeGlow.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.RioAnimationFinish": global::SuperMetroid.Core.Compatibility.RioAnimationFinish.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.Artwork.FaceBlockShades": global::SuperMetroid.Core.Enemies.FaceBlocks.Artwork.FaceBlockShades.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyState": global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamColour": global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamColour.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileAnimations": global::SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.VacatedEnemyPlace": global::SuperMetroid.Core.Enemies.VacatedEnemyPlace.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTypewriter": global::SuperMetroid.Core.Frontend.Ending.EndingTypewriter.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Pause.BeamPauseUpgrade": global::SuperMetroid.Core.Frontend.Pause.BeamPauseUpgrade.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteDrawing": global::SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteDrawing.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.Artwork.RoomEffectTintShades": global::SuperMetroid.Core.Fx.Artwork.RoomEffectTintShades.__StateRegister(__registry); return true;
            // Worked trace: the name "SuperMetroid.Core.Input.ControllerButtons" lands here,
            // ControllerButtons.__StateRegister receives __registry, and the method returns true.
            // Because every case ends in return, no other case and no default runs after it.
            case "SuperMetroid.Core.Input.ControllerButtons": global::SuperMetroid.Core.Input.ControllerButtons.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollState": global::SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys": global::SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange": global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.TerrainChangeFrame": global::SuperMetroid.Core.Rooms.RoomObjects.TerrainChangeFrame.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Runtime.RunningGameplayFade": global::SuperMetroid.Core.Runtime.RunningGameplayFade.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusLiquidPhysicsState": global::SuperMetroid.Core.Samus.Movement.SamusLiquidPhysicsState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SpeedBoostCadence": global::SuperMetroid.Core.Samus.Movement.SpeedBoostCadence.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseTransitions": global::SuperMetroid.Core.Samus.Poses.SamusPoseTransitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail": global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.SamusQuantity": global::SuperMetroid.Core.Samus.SamusQuantity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.CoordinateAxis": global::SuperMetroid.Core.Spatial.CoordinateAxis.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.ScreenConversions": global::SuperMetroid.Core.Spatial.ScreenConversions.__StateRegister(__registry); return true;
            // Last of the 29 type cases in this method. Splitting the switch into a type block and
            // an enum block only helps reading, because a string switch picks its case by exact
            // value whatever the position.
            case "SuperMetroid.Core.World.RoomStates.RoomTurningFloorDefinitions": global::SuperMetroid.Core.World.RoomStates.RoomTurningFloorDefinitions.__StateRegister(__registry); return true;
            // Enum cases do not call into the type; they call the registry's Enum<T> with T set to
            // the enum. Its arguments are a new StateGraphName, made from the same dotted string
            // as the case label plus an empty collection, and a boolean flag. The label and the
            // StateGraphName string are written separately, so renaming or moving the enum means
            // changing both of them to keep registration under the matching name.
            case "SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment": __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment", []), false); return true;
            // SpriteMirror is the only enum in these three methods registered with true as the
            // last argument; every other enum case here passes false.
            case "SuperMetroid.Core.Assets.SpriteMirror": __registry.Enum<global::SuperMetroid.Core.Assets.SpriteMirror>(new StateGraphName("SuperMetroid.Core.Assets.SpriteMirror", []), true); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidArmHitboxList": __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidArmHitboxList>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidArmHitboxList", []), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerDirection": __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerDirection>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerDirection", []), false); return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCueKind": __registry.Enum<global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCueKind", []), false); return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampSpikeSegment": __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampSpikeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampSpikeSegment", []), false); return true;
            case "SuperMetroid.Core.Enemies.Yard.YardCueKind": __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardCueKind", []), false); return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring": __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring", []), false); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroDiscoveryCue": __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroDiscoveryCue>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroDiscoveryCue", []), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileDefinition": __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileDefinition", []), false); return true;
            // Any name missing from the list above ends here, with false and no registry call.
            default: return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn52, over a different group of 47 names: 39 types registered
    /// through their own __StateRegister, then 8 enums registered through __registry.Enum, each
    /// with false as the flag. A name outside this group returns false and leaves the registry
    /// untouched.
    /// </summary>
    private static bool DeclaredIn53(string name, IStateGraphRegistry __registry) {
        // Dispatch works as in DeclaredIn52: the exact ordinal match wins, the case returns at
        // once, and null or unmatched names fall to the default.
        switch (name) {
            // First of 39 __StateRegister cases, which run through the SamusPostDrawAudio case.
            // The blank line before the Fx entries is layout only; those cases still belong to
            // this switch.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorSpawnSettings": global::SuperMetroid.Core.Areas.Ceres.CeresDoorSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalState": global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Assets.HiddenPicturePixels": global::SuperMetroid.Core.Assets.HiddenPicturePixels.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonEnemyState": global::SuperMetroid.Core.Bosses.Botwoon.BotwoonEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegment": global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegment.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonShots": global::SuperMetroid.Core.Bosses.Draygon.DraygonShots.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationReads": global::SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationReads.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDroolState": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDroolState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonColorDefinitions": global::SuperMetroid.Core.Bosses.Phantoon.PhantoonColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPhase": global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPhase.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyExplosionBodyPartDefinition": global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionBodyPartDefinition.__StateRegister(__registry); return true;
            // Worked trace: "SuperMetroid.Core.Bosses.BossHealthDefinitions" reaches this case,
            // the registry goes to BossHealthDefinitions.__StateRegister, and true comes back. A
            // shortened name such as "Bosses.BossHealthDefinitions" matches nothing and returns
            // false, because only whole strings are compared.
            case "SuperMetroid.Core.Bosses.BossHealthDefinitions": global::SuperMetroid.Core.Bosses.BossHealthDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.InsideBlockTopSample": global::SuperMetroid.Core.Compatibility.InsideBlockTopSample.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.SharedRandom": global::SuperMetroid.Core.Compatibility.SharedRandom.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.TerrainScanEdges": global::SuperMetroid.Core.Compatibility.TerrainScanEdges.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonMotionDefinitions": global::SuperMetroid.Core.Enemies.Alcoon.AlcoonMotionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Bull.BullSpawnSettings": global::SuperMetroid.Core.Enemies.Bull.BullSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjects": global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjects.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonPartState": global::SuperMetroid.Core.Enemies.Dragon.DragonPartState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonWingEntity": global::SuperMetroid.Core.Enemies.Dragon.DragonWingEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperSoundDefinitions": global::SuperMetroid.Core.Enemies.Hoppers.HopperSoundDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember": global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.EnemyOrdnanceVulnerability": global::SuperMetroid.Core.Enemies.EnemyOrdnanceVulnerability.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresStationBlast": global::SuperMetroid.Core.Frontend.CeresCinematics.CeresStationBlast.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealCaption": global::SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealCaption.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollLine": global::SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollLine.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindow": global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindow.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEyeAnimations": global::SuperMetroid.Core.Frontend.Intro.IntroEyeAnimations.__StateRegister(__registry); return true;

            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectShownFrames": global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectShownFrames.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectSoundPriorities": global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectSoundPriorities.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Hud.HudTopRowImage": global::SuperMetroid.Core.Hud.HudTopRowImage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureTable": global::SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureTable.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorPartObject": global::SuperMetroid.Core.Rooms.Doors.EyeDoorPartObject.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleDefinition": global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject": global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealVisualBlocks": global::SuperMetroid.Core.Samus.Abilities.XrayRevealVisualBlocks.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Artwork.ChargeFlareSpriteDefinitions": global::SuperMetroid.Core.Samus.Artwork.ChargeFlareSpriteDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacements": global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacements.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.SamusPostDrawAudio": global::SuperMetroid.Core.Samus.SamusPostDrawAudio.__StateRegister(__registry); return true;
            // Enum cases for this group use the same Enum<T> call shape as in DeclaredIn52. The
            // case label is repeated as the StateGraphName string, and false is passed as the flag
            // in all eight cases.
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFadeSegment": __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyFadeSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFadeSegment", []), false); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnMovement": __registry.Enum<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnMovement>(new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnMovement", []), false); return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomAction": __registry.Enum<global::SuperMetroid.Core.Enemies.Beetom.BeetomAction>(new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomAction", []), false); return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampAction": __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampAction>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampAction", []), false); return true;
            case "SuperMetroid.Core.Enemies.Rios.RioCueKind": __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.RioCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.RioCueKind", []), false); return true;
            case "SuperMetroid.Core.Frontend.Menus.MenuMissileFrame": __registry.Enum<global::SuperMetroid.Core.Frontend.Menus.MenuMissileFrame>(new StateGraphName("SuperMetroid.Core.Frontend.Menus.MenuMissileFrame", []), false); return true;
            case "SuperMetroid.Core.Rooms.RoomViewportLoadMode": __registry.Enum<global::SuperMetroid.Core.Rooms.RoomViewportLoadMode>(new StateGraphName("SuperMetroid.Core.Rooms.RoomViewportLoadMode", []), false); return true;
            // Worked trace for an enum: "SuperMetroid.Core.Samus.Movement.DoorBlockMeeting" calls
            // __registry.Enum<DoorBlockMeeting> with a StateGraphName holding that same string and
            // an empty collection, passes false, and then returns true.
            case "SuperMetroid.Core.Samus.Movement.DoorBlockMeeting": __registry.Enum<global::SuperMetroid.Core.Samus.Movement.DoorBlockMeeting>(new StateGraphName("SuperMetroid.Core.Samus.Movement.DoorBlockMeeting", []), false); return true;
            // Unlisted names, including null, return false without any registry call.
            default: return false;
        }
    }

    /// <summary>
    /// Third group of 46 names: 39 types that register through __StateRegister, then 7 enums
    /// registered through __registry.Enum, all seven with false. The contract is unchanged: true
    /// after the registration call completes, and false with no side effects for any other name.
    /// </summary>
    private static bool DeclaredIn54(string name, IStateGraphRegistry __registry) {
        // Matches by ordinal, case-sensitive comparison of the exact dotted name. A trailing space
        // or a different letter case in the input leads to the default.
        switch (name) {
            // Type-registration cases come first. Each hands __registry to that type's own static
            // __StateRegister and returns true, so the details of what gets registered live in the
            // named type rather than here.
            case "SuperMetroid.Core.Assets.FadeLevel": global::SuperMetroid.Core.Assets.FadeLevel.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinition": global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireMelting": global::SuperMetroid.Core.Bosses.Crocomire.CrocomireMelting.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonGoopAttachedState": global::SuperMetroid.Core.Bosses.Draygon.DraygonGoopAttachedState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidCue": global::SuperMetroid.Core.Bosses.Kraid.FakeKraidCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseRottingStepResult": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseRottingStepResult.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassAnimation": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHead": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHead.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonMouthEntity": global::SuperMetroid.Core.Bosses.Phantoon.PhantoonMouthEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerBehavior": global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSpawnerBehavior.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoArmPoses": global::SuperMetroid.Core.Bosses.Torizo.TorizoArmPoses.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBody": global::SuperMetroid.Core.Bosses.Torizo.TorizoBody.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectileAnimations": global::SuperMetroid.Core.Bosses.Torizo.TorizoProjectileAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.KraidNailPastLedges": global::SuperMetroid.Core.Compatibility.KraidNailPastLedges.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.SharedHurtFlashCount": global::SuperMetroid.Core.Compatibility.SharedHurtFlashCount.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeDachoraCue": global::SuperMetroid.Core.Enemies.Animals.EscapeDachoraCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Atomic.AtomicEntity": global::SuperMetroid.Core.Enemies.Atomic.AtomicEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacCue": global::SuperMetroid.Core.Enemies.Cacatac.CacatacCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandTrigger": global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandTrigger.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.RottingCorpseRows": global::SuperMetroid.Core.Enemies.Corpses.RottingCorpseRows.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonAnimations": global::SuperMetroid.Core.Enemies.Dragon.DragonAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScatter": global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScatter.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Waver.WaverCue": global::SuperMetroid.Core.Enemies.Waver.WaverCue.__StateRegister(__registry); return true;
            // "SuperMetroid.Core.Enemies.EnemyProjectile" matches only this exact string.
            // "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScatter" has its own case
            // above and is not caught here by any shared prefix, since string cases compare whole
            // values.
            case "SuperMetroid.Core.Enemies.EnemyProjectile": global::SuperMetroid.Core.Enemies.EnemyProjectile.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.RoomAreaProgress": global::SuperMetroid.Core.Enemies.RoomAreaProgress.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTurningFloor": global::SuperMetroid.Core.Frontend.Ending.EndingTurningFloor.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMainNavigation": global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMainNavigation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Map.MapStationDiscoveryRules": global::SuperMetroid.Core.Frontend.Map.MapStationDiscoveryRules.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShadeKeys": global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShadeKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.GameplayOptionsChoice": global::SuperMetroid.Core.Frontend.GameplayOptionsChoice.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.RoomFxTypeKeys": global::SuperMetroid.Core.Fx.RoomFxTypeKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.RoomLavaOrAcid": global::SuperMetroid.Core.Fx.RoomLavaOrAcid.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveConfirmationRequested": global::SuperMetroid.Core.Rooms.RoomObjects.SaveConfirmationRequested.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationOperationPhase": global::SuperMetroid.Core.Rooms.RoomObjects.StationOperationPhase.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinitions": global::SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusSuitPickupFlash": global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupFlash.__StateRegister(__registry); return true;

            // The type cases continue after the blank line, which is layout only; three more
            // __StateRegister calls close this block before the enum cases begin.
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationDelayDefinitions": global::SuperMetroid.Core.Samus.Poses.SamusAnimationDelayDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombFuseStep": global::SuperMetroid.Core.Samus.Projectiles.PowerBombFuseStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelection": global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelection.__StateRegister(__registry); return true;
            // Enum cases: Enum<T> receives a StateGraphName whose string equals the case label, an
            // empty collection, and false. The label and the string are separate literals, so edit
            // both together.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimation": __registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimation>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyAnimation", []), false); return true;
            case "SuperMetroid.Core.Enemies.LavaJumpers.SqueeptAction": __registry.Enum<global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptAction>(new StateGraphName("SuperMetroid.Core.Enemies.LavaJumpers.SqueeptAction", []), false); return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow": __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow", []), false); return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture": __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture", []), false); return true;
            case "SuperMetroid.Core.Frontend.Title.TitleCardCue": __registry.Enum<global::SuperMetroid.Core.Frontend.Title.TitleCardCue>(new StateGraphName("SuperMetroid.Core.Frontend.Title.TitleCardCue", []), false); return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleEndpointSegment": __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleEndpointSegment>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleEndpointSegment", []), false); return true;
            // Worked trace: "SuperMetroid.Core.Spatial.StraightDirection" registers
            // StraightDirection through __registry.Enum with false and returns true. This is the
            // last case before the default.
            case "SuperMetroid.Core.Spatial.StraightDirection": __registry.Enum<global::SuperMetroid.Core.Spatial.StraightDirection>(new StateGraphName("SuperMetroid.Core.Spatial.StraightDirection", []), false); return true;
            // Names not covered by this group end here with false, and the registry is left as it
            // was.
            default: return false;
        }
    }
}
