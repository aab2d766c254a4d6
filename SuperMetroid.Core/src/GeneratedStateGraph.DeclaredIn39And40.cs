/*
 * Answers the same question as the DeclaredIn21 and DeclaredIn22 lookups, for two more sets of
 * names: it turns a namespace-qualified type name into one registration against the given
 * registry. The using directives let each case name its type by its short name. The label string,
 * not that short name, is what a caller must pass. Hook types run their own static
 * __StateRegister. Enumerations go through the registry's Enum call with a StateGraphName made
 * from the label and an empty collection. Both methods return true once a registration has run,
 * and return false with the registry untouched for anything else.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Enemies.LavaJumpers;
using SuperMetroid.Core.Enemies.NoobTube;
using SuperMetroid.Core.Enemies.Owtch;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.Rios;
using SuperMetroid.Core.Enemies.Skree;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus.Hud;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only when the name matched a case here and that case's registration has run.
    /// False means nothing was registered. A null name also returns false, because a string switch
    /// sends null to default. Each call runs at most one registration.
    /// </summary>
    private static bool DeclaredIn39(string name, IStateGraphRegistry __registry)
    {
        // The switch compares strings with C#'s ordinal, case-sensitive equality, so the name must
        // be the exact full name including its namespace, such as
        // "SuperMetroid.Core.Fx.ConveyorBlock". A short name such as "ConveyorBlock", or the same
        // name in different casing, falls through to false. The compiler rejects a label repeated
        // within one switch, but nothing stops a label from being repeated across DeclaredIn39 and
        // DeclaredIn40.
        switch (name)
        {
            // The compiler does not check the label against the type called on the same line. If
            // the two drift apart, the named type is left unregistered and a different type's
            // registration runs under this name.
            case "SuperMetroid.Core.Audio.ClipPlaybackState": ClipPlaybackState.__StateRegister(__registry); return true;
            // Example: "SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStageDefinitions" selects
            // this case. BotwoonSpeedStageDefinitions resolves through the Bosses.Botwoon using
            // directive, and its hook runs before true is returned.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStageDefinitions": BotwoonSpeedStageDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRoomChange": KraidRoomChange.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeck": MotherBrainNeck.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStaggerStage": MotherBrainStaggerStage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameSchedule": PhantoonCasualFlameSchedule.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyMovementTargets": RidleyMovementTargets.__StateRegister(__registry); return true;
            // The hook call and the return share one line. If the hook throws, control leaves the
            // method there and neither true nor false is returned.
            case "SuperMetroid.Core.Compatibility.SoundRequestPriority": SoundRequestPriority.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.UnpauseDisarmsElevator": UnpauseDisarmsElevator.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonMotionDefinitions": EtecoonMotionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseRowFall": CorpseRowFall.__StateRegister(__registry); return true;
            // The label puts KraidRockAnimation under Enemies.Projectiles, and the short name
            // resolves through that using directive. Bosses.Kraid is also imported. If it gained a
            // type with the same short name, this line would stop compiling as ambiguous.
            case "SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimation": KraidRockAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Rios.GerutaSwoopWing": GerutaSwoopWing.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimations": SkreeMetareeParticleAnimations.__StateRegister(__registry); return true;
            // PopulationEnemySpawn and PoseRequestsDiscarded are labelled directly under Enemies,
            // one segment shorter than their neighbours. They must be passed in that shorter form.
            case "SuperMetroid.Core.Enemies.PopulationEnemySpawn": PopulationEnemySpawn.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.PoseRequestsDiscarded": PoseRequestsDiscarded.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresCinematicPictures": CeresCinematicPictures.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSpriteArt": EndingSpriteArt.__StateRegister(__registry); return true;
            // FileSelectParts and FileSelectPresentationDefinitions are separate cases in the same
            // namespace. A lookup registers one of them, never both.
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectParts": FileSelectParts.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPresentationDefinitions": FileSelectPresentationDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEyeFrameKeys": IntroEyeFrameKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Options.ShownOptionsPage": ShownOptionsPage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.DownwardsElevatorWait": DownwardsElevatorWait.__StateRegister(__registry); return true;
            // The received registry is passed straight through. The hook decides what it adds, and
            // true is returned whatever that turns out to be.
            case "SuperMetroid.Core.Fx.ConveyorBlock": ConveyorBlock.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.OverlayOverRoomBlend": OverlayOverRoomBlend.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Hud.MinimapGrid": MinimapGrid.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Map.ShownAreaMap": ShownAreaMap.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Artwork.EncounterLookAppearance": EncounterLookAppearance.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayOverlays": InstalledXrayOverlays.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusBombSpreadLaunches": SamusBombSpreadLaunches.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.ShinesparkEchoFlight": ShinesparkEchoFlight.__StateRegister(__registry); return true;
            // Worked case for the false path: "SuperMetroid.Core.Spatial.PowerOfTwoFraction"
            // matches here. "SuperMetroid.Core.Spatial.RoomPixels" appears in no label of this
            // switch, so it goes to default and returns false.
            case "SuperMetroid.Core.Spatial.PowerOfTwoFraction": PowerOfTwoFraction.__StateRegister(__registry); return true;
            // Enumerations are registered through the registry itself rather than through a call
            // on the type. The StateGraphName is built from the same full name and an empty
            // collection, so the string inside it must stay identical to the case label. isStatic:
            // false is passed for every enumeration in both methods.
            case "SuperMetroid.Core.Animation.AnimationMotion": __registry.Enum<AnimationMotion>(new StateGraphName("SuperMetroid.Core.Animation.AnimationMotion", []), false); return true;
            // Three things must agree here: the label, the StateGraphName text and the generic
            // type. The compiler checks none of them against the others, so a wrong type argument
            // would register a different enumeration under this name.
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAction": __registry.Enum<BabyMetroidAction>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAction", []), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePace": __registry.Enum<BabyMetroidMembranePace>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePace", []), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPlacement": __registry.Enum<MotherBrainBodyPlacement>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPlacement", []), false); return true;
            // A null registry makes this Enum call throw NullReferenceException, so true is
            // returned only when a registry was supplied.
            case "SuperMetroid.Core.Bosses.Ridley.RidleyBodySegment": __registry.Enum<RidleyBodySegment>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyBodySegment", []), false); return true;
            case "SuperMetroid.Core.Earthquakes.EarthquakeReach": __registry.Enum<EarthquakeReach>(new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeReach", []), false); return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTimerAnchor": __registry.Enum<EscapeTimerAnchor>(new StateGraphName("SuperMetroid.Core.Escape.Artwork.EscapeTimerAnchor", []), false); return true;
            // FileSelectPatch shares the Frontend.FileSelect.Artwork namespace with the hook-based
            // FileSelectParts above. Their labels differ only in the last segment, and that
            // difference alone decides between hook and Enum registration.
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPatch": __registry.Enum<FileSelectPatch>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPatch", []), false); return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseReserveTankVisual": __registry.Enum<PauseReserveTankVisual>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseReserveTankVisual", []), false); return true;
            case "SuperMetroid.Core.Input.DemoInputCue": __registry.Enum<DemoInputCue>(new StateGraphName("SuperMetroid.Core.Input.DemoInputCue", []), false); return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapSegment": __registry.Enum<DoorCapSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapSegment", []), false); return true;
            // WreckedShipTreadmillDirection is labelled directly under Rooms, not under a
            // sub-namespace such as Rooms.Doors one case up. Its short name resolves through the
            // SuperMetroid.Core.Rooms using directive.
            case "SuperMetroid.Core.Rooms.WreckedShipTreadmillDirection": __registry.Enum<WreckedShipTreadmillDirection>(new StateGraphName("SuperMetroid.Core.Rooms.WreckedShipTreadmillDirection", []), false); return true;
            // A new StateGraphName is constructed on each lookup of this label, so nothing is
            // cached between calls.
            case "SuperMetroid.Core.Samus.Projectiles.PlasmaRingPhase": __registry.Enum<PlasmaRingPhase>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PlasmaRingPhase", []), false); return true;
            // An unrecognised name is not an error here. It only produces false, and the caller
            // decides what that means.
            default: return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn39, covering a different set of names; none of the labels here
    /// appears there. Which of the two methods holds a name does not change the registration that
    /// runs for it.
    /// </summary>
    private static bool DeclaredIn40(string name, IStateGraphRegistry __registry)
    {
        // Matching works as in DeclaredIn39: exact, ordinal and case-sensitive. A null name
        // reaches default and returns false.
        switch (name)
        {
            // Short type names resolve through the using directives. Both SuperMetroid.Core.Map
            // and SuperMetroid.Core.Frontend.Map are imported, as are SuperMetroid.Core.Hud and
            // SuperMetroid.Core.Samus.Hud. A short name defined in both namespaces of either pair
            // would be ambiguous here and stop compilation until the name is qualified.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathStage": CrocomireDeathStage.__StateRegister(__registry); return true;
            // Example: "SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathStage" runs this hook and
            // returns true. DeclaredIn39 returns false for the same name and leaves the registry
            // untouched.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireFightDefinitions": CrocomireFightDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimation": MotherBrainHandBeamAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamDefinitions": MotherBrainHandBeamDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubesEntity": MotherBrainTubesEntity.__StateRegister(__registry); return true;
            // Zebetites has a one-word label under Bosses.MotherBrain. Its short name resolves
            // through that using directive just as the longer names do.
            case "SuperMetroid.Core.Bosses.MotherBrain.Zebetites": Zebetites.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBehavior": PhantoonBehavior.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayDriftStretch": CeresRidleyGetawayDriftStretch.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayZoomStretch": CeresRidleyGetawayZoomStretch.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnReactions": SporeSpawnReactions.__StateRegister(__registry); return true;
            // GoldenTorizoEntity and GoldenTorizoHealthBandDefinitions share a prefix. A string
            // switch matches whole values only, so neither name selects the other's case.
            case "SuperMetroid.Core.Bosses.Torizo.GoldenTorizoEntity": GoldenTorizoEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.GoldenTorizoHealthBandDefinitions": GoldenTorizoHealthBandDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.SpeciesRandomReseed": SpeciesRandomReseed.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonInitialization": EscapeEtecoonInitialization.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonEnemyState": EtecoonEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoCarryStep": ChozoCarryStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoTouchDefinitions": DeadTorizoTouchDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipHoverSoundDefinitions": GunshipHoverSoundDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperCue": NorfairLavaJumperCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeCrackEntity": NoobTubeCrackEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchMovementDefinitions": OwtchMovementDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Skree.MetalParticleBurstDefinitions": MetalParticleBurstDefinitions.__StateRegister(__registry); return true;
            // This name is labelled directly under Enemies. SuperMetroid.Core.Enemies is imported,
            // which is how the short name EnemyBeamFamilyVulnerability resolves.
            case "SuperMetroid.Core.Enemies.EnemyBeamFamilyVulnerability": EnemyBeamFamilyVulnerability.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Artwork.InstalledScreenContent": InstalledScreenContent.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Artwork.ScreenPictureSheetDefinitions": ScreenPictureSheetDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionActorPlacements": CeresDestructionActorPlacements.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardStart": EndingRewardStart.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShootingStarDefinitions": EndingShootingStarDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSpriteRoleDefinitions": EndingSpriteRoleDefinitions.__StateRegister(__registry); return true;
            // MapScroll resolves through SuperMetroid.Core.Frontend.Map, one of the two imported
            // Map namespaces named at the top of this switch.
            case "SuperMetroid.Core.Frontend.Map.MapScroll": MapScroll.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.YesNoChoiceKeys": YesNoChoiceKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.AtmosphereDriftDefinitions": AtmosphereDriftDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Gameplay.RoomPlaneBackground": RoomPlaneBackground.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rendering.DisplayBrightness": DisplayBrightness.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rendering.MessageBoxLayer": MessageBoxLayer.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.BackgroundScrollState": BackgroundScrollState.__StateRegister(__registry); return true;
            // DoorOrientation is registered through its hook, not the Enum call. Which of the two
            // a name uses is fixed by its case, not by anything in the name.
            case "SuperMetroid.Core.Rooms.Doors.DoorOrientation": DoorOrientation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.LevelData.ShotBlockReactions": ShotBlockReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSoundQueue": RoomObjectSoundQueue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponents": ChargeFlareComponents.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SuperMissileLinkHold": SuperMissileLinkHold.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.SamusCeresRidleyEjectionState": SamusCeresRidleyEjectionState.__StateRegister(__registry); return true;
            // SaveProgressionJsonDocument is reached through the Saves using directive. Its hook
            // receives the same registry as every other case.
            case "SuperMetroid.Core.Saves.SaveProgressionJsonDocument": SaveProgressionJsonDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.World.RoomStates.RoomStateSelectionDefinitions": RoomStateSelectionDefinitions.__StateRegister(__registry); return true;
            // This type sits directly in SuperMetroid.Core, the namespace of this file, so it
            // resolves without any using directive.
            case "SuperMetroid.Core.NextUpdateHold": NextUpdateHold.__StateRegister(__registry); return true;
            // Registered as an enumeration under its own full name. As in DeclaredIn39, the string
            // passed to StateGraphName must match the case label character for character.
            case "SuperMetroid.Core.Enemies.MotherBrainTubePiece": __registry.Enum<MotherBrainTubePiece>(new StateGraphName("SuperMetroid.Core.Enemies.MotherBrainTubePiece", []), false); return true;
            // A name that shares most of this label's text, such as one with an extra word before
            // Animation, does not match. Only the exact string does.
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimation": __registry.Enum<IntroMotherBrainAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimation", []), false); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroTextGlowSegment": __registry.Enum<IntroTextGlowSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroTextGlowSegment", []), false); return true;
            // PhaseGameplayNeed sits directly under Frontend, so its label has one segment fewer
            // than the Frontend.Intro names above it.
            case "SuperMetroid.Core.Frontend.PhaseGameplayNeed": __registry.Enum<PhaseGameplayNeed>(new StateGraphName("SuperMetroid.Core.Frontend.PhaseGameplayNeed", []), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw": __registry.Enum<RoomObjectBombedRevealDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw", []), false); return true;
            // This is the last case before default. A lookup that matches it registers the
            // enumeration and returns here, so default only ever sees names that no case lists.
            case "SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode": __registry.Enum<SamusHudSelectionMode>(new StateGraphName("SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode", []), false); return true;
            // Returns false without touching the registry, so the same registry can be offered to
            // other lookups afterwards.
            default: return false;
        }
    }
}
