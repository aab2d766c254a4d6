/*
 * Maps a fully qualified type name to the registration call for that type on an
 * IStateGraphRegistry, across two fixed groups of names. Each method is a string switch. A
 * matching name triggers exactly one registration and returns true. Any other name, including
 * null, reaches the default branch and returns false without touching the registry. Class and
 * struct cases hand the registry to the type's own static __StateRegister method, while enum cases
 * are registered directly through the registry's generic Enum method. The two methods share no
 * state and no name appears in both, so the order in which they are tried does not change which
 * registration a name receives.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Matches name using exact, case-sensitive ordinal string equality, so the text must be the
    /// namespace-qualified type name. For example, "SuperMetroid.Core.Samus.Projectiles.SamusBomb"
    /// matches. "SamusBomb" or "superMetroid.Core.Samus.Projectiles.SamusBomb" falls to default and
    /// yields false. A null name raises no exception; it also reaches default. The method returns
    /// true exactly when it has made one registration call on __registry.
    /// </summary>
    private static bool DeclaredIn99(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            // Case labels spell out the full SuperMetroid.Core prefix, while the calls below use
            // paths relative to that namespace because the code is declared inside it. The label
            // text is what an incoming name must equal. Renaming or moving a type therefore needs
            // the label string updated too, or lookups for the new name fall through to false.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonAnimations":
                // Registration of each non-enum type is delegated to that type's own method, which
                // receives the same registry instance. This method adds nothing of its own. If
                // __StateRegister throws, the exception propagates out and the following return
                // true is never reached.
                Bosses.Draygon.DraygonAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonSwoopPath":
                Bosses.Draygon.DraygonSwoopPath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidPartListingDefinitions":
                Bosses.Kraid.KraidPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidReactions":
                Bosses.MotherBrain.BabyMetroidReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyState":
                Bosses.Ridley.CeresRidleyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructWarningDefinitions":
                Bosses.Ridley.CeresSelfDestructWarningDefinitions.__StateRegister(__registry);
                return true;
            // The Compatibility types are looked up and registered in exactly the same way as
            // gameplay types. A name is handled here only if it appears as a label, whatever
            // namespace it comes from.
            case "SuperMetroid.Core.Compatibility.DistanceAcrossRoomEdge":
                Compatibility.DistanceAcrossRoomEdge.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.InstantDoorMusicLoad":
                Compatibility.InstantDoorMusicLoad.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.WreckedShipGhostFadeStep":
                Compatibility.WreckedShipGhostFadeStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.YardKickTrackingDistance":
                Compatibility.YardKickTrackingDistance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootPatternDefinitions":
                Enemies.Choot.ChootPatternDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandObject":
                Enemies.Chozo.LowerNorfairChozoHandObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.SidehopperVictim":
                Enemies.Corpses.SidehopperVictim.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipBoardingDefinitions":
                Enemies.Gunship.GunshipBoardingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCone":
                Enemies.MorphBallEye.MorphBallEyeBeamCone.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.GerutaAnimations":
                Enemies.Rios.GerutaAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCloudDrift":
                Frontend.Ending.EndingCloudDrift.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardAnimations":
                Frontend.Ending.EndingRewardAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingScreenFloor":
                Frontend.Ending.EndingScreenFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles":
                Frontend.Intro.IntroJapaneseSubtitles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeKeys":
                Frontend.Pause.Artwork.PauseWireframeKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameplayGamePhases":
                Frontend.GameplayGamePhases.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectCondition":
                Fx.ColourEffects.ColourEffectCondition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.ScreenGradient":
                Rendering.ScreenGradient.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.WindowOval":
                Rendering.WindowOval.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorSetup":
                Rooms.Doors.DoorSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomLevelId":
                Rooms.LevelData.RoomLevelId.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.GateShotTrigger":
                Rooms.RoomObjects.GateShotTrigger.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ScrollReachRun":
                Rooms.RoomObjects.ScrollReachRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeObject":
                Rooms.RoomObjects.SpeedBoosterEscapeObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBoostStageTiming":
                Samus.Movement.SamusBoostStageTiming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusLiquidDamageDefinitions":
                Samus.Movement.SamusLiquidDamageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusBomb":
                Samus.Projectiles.SamusBomb.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.CrateriaRoomStateDefinitions":
                World.RoomStates.CrateriaRoomStateDefinitions.__StateRegister(__registry);
                return true;
            // A type declared directly in SuperMetroid.Core is called with no namespace prefix.
            // Its label still carries the full qualified name, so matching works the same as for
            // nested namespaces.
            case "SuperMetroid.Core.SpeciesCompositionAttribute":
                SpeciesCompositionAttribute.__StateRegister(__registry);
                return true;
            // From here to the end of the switch, every case is an enum. Unlike the cases above,
            // these types are not asked to register themselves; this method builds the
            // registration call itself.
            case "SuperMetroid.Core.Enemies.Corpses.DeadTourianSegment":
                // The enum type is passed as the generic argument to Enum, along with a
                // StateGraphName made from the matched name and an empty Type array. Because the
                // name is the matched label, the string handed to the registry is identical to the
                // case label. Array.Empty<Type>() returns a shared cached instance, so no array is
                // allocated per call.
                __registry.Enum<Enemies.Corpses.DeadTourianSegment>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyIceResponse":
                // Like every enum case in this method, this passes false as the final argument to
                // Enum. A new enum case copied from a neighbour here inherits that value.
                __registry.Enum<Enemies.EnemyIceResponse>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Skultera.SkulteraAction":
                __registry.Enum<Enemies.Skultera.SkulteraAction>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkSegment":
                __registry.Enum<Enemies.Sparks.SparkSegment>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Options.GameOptionsToggle":
                __registry.Enum<Frontend.Options.GameOptionsToggle>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorColor":
                __registry.Enum<Rooms.Doors.ColoredDoorColor>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorPhase":
                __registry.Enum<Rooms.Doors.ColoredDoorPhase>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessCue":
                __registry.Enum<Rooms.RoomObjects.StationAccessCue>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Samus.SamusMovementOwner":
                // SamusMovementOwner is the last name this method recognises. Any name not listed
                // above, including names that DeclaredIn100 handles, falls through to the default
                // branch.
                __registry.Enum<Samus.SamusMovementOwner>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            // An unmatched name leaves the registry untouched. A false result therefore means this
            // method registered nothing, and lets a caller tell the name was not one of these
            // cases.
            default:
                return false;
        }
    }

    /// <summary>
    /// Follows the same contract as DeclaredIn99 over a separate set of names: exact ordinal match,
    /// one registration and true on a hit, false with no side effect otherwise. For example,
    /// "SuperMetroid.Core.Enemies.Corpses.DeadTourianSegment" returns false here because it is
    /// listed only in DeclaredIn99. The related names DeadTourianBehavior and
    /// DeadTourianCorpseSpecies are handled here.
    /// </summary>
    private static bool DeclaredIn100(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            // Case order has no effect on which case matches, since every label is a distinct
            // constant. The compiler would reject a duplicate label inside this switch, but not a
            // name repeated in DeclaredIn99.
            case "SuperMetroid.Core.Audio.MusicBeat":
                Audio.MusicBeat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.RoomMusicTrack":
                Audio.RoomMusicTrack.__StateRegister(__registry);
                return true;
            // A nested namespace such as Bosses.Artwork needs only its relative path in the call.
            // The label must still match the full name exactly, including every segment.
            case "SuperMetroid.Core.Bosses.Artwork.BossArtworkBinding":
                Bosses.Artwork.BossArtworkBinding.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidEntity":
                Bosses.Kraid.FakeKraidEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashImage":
                Bosses.MotherBrain.MotherBrainRoomFlashImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonBodyLayerFrameDefinitions":
                Bosses.Phantoon.Artwork.PhantoonBodyLayerFrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonRainPatternDefinitions":
                Bosses.Phantoon.PhantoonRainPatternDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BotwoonSegmentFallDelay":
                Compatibility.BotwoonSegmentFallDelay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonStride":
                Enemies.Animals.EtecoonStride.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootFallingPathDefinition":
                Enemies.Choot.ChootFallingPathDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTourianBehavior":
                Enemies.Corpses.DeadTourianBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCue":
                Enemies.Magdollite.MagdolliteHeadCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameNameDefinitions":
                Enemies.Projectiles.EnemyProjectileFrameNameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.HoltzEntity":
                Enemies.Rios.HoltzEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugEnemyState":
                Enemies.Sbug.SbugEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawState":
                Enemies.SpacePirates.NinjaPirateClawState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateCollisionDefinitions":
                Enemies.SpacePirates.SpacePirateCollisionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkBehavior":
                Enemies.Sparks.SparkBehavior.__StateRegister(__registry);
                return true;
            // Types directly under Enemies sit among the namespace-grouped cases. Their handling
            // is the same single delegated call, with the registry passed through unchanged.
            case "SuperMetroid.Core.Enemies.EnemyPassEvent":
                Enemies.EnemyPassEvent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemySpawn":
                Enemies.EnemySpawn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyDefinitionCatalog":
                Enemies.RoomEnemyDefinitionCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTimerComposition":
                Escape.Artwork.EscapeTimerComposition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTypewriterLine":
                Escape.Artwork.EscapeTypewriterLine.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Artwork.FloorShots":
                Frontend.Artwork.FloorShots.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFloors":
                Frontend.CeresCinematics.CeresFloors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTypedTextDefinitions":
                Frontend.Ending.EndingTypedTextDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCeresFlightState":
                Frontend.Intro.IntroCeresFlightState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimations":
                Frontend.Intro.IntroEggEffectAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroScenePictures":
                Frontend.Intro.IntroScenePictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorAnchors":
                Frontend.Pause.Artwork.PauseSelectorAnchors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.ShownReserveDisplay":
                Frontend.Pause.ShownReserveDisplay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameLoadingWait":
                Frontend.GameLoadingWait.__StateRegister(__registry);
                return true;
            // Like the other delegating cases, this forwards only the registry. The name itself is
            // not passed on, so the type's __StateRegister has to know its own identity.
            case "SuperMetroid.Core.Fx.IntervalClock":
                Fx.IntervalClock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudReserveIndicatorKeys":
                Hud.HudReserveIndicatorKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.ItemLocationDefinitions":
                Progression.ItemLocationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.PlacedFloor":
                Rendering.PlacedFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoSet":
                Runtime.Attract.AttractDemoSet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.GameplayDisplayFrame":
                Runtime.GameplayDisplayFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.MetBlock":
                Samus.Movement.MetBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationPlace":
                Samus.Poses.SamusAnimationPlace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveSlotKeys":
                Saves.SaveSlotKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.FloorConversions":
                Spatial.FloorConversions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.SamusElevatorFooting":
                World.SamusElevatorFooting.__StateRegister(__registry);
                return true;
            // From here to the default branch, every case registers an enum through
            // __registry.Enum. Each builds its StateGraphName from the matched name and an empty
            // Type array, as in DeclaredIn99.
            case "SuperMetroid.Core.Bosses.Kraid.KraidArmSwing":
                // Passes false as the final argument, as most enum registrations in both methods
                // do.
                __registry.Enum<Bosses.Kraid.KraidArmSwing>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHitboxParts":
                // This is the only enum case in either method that passes true as the final
                // argument to Enum; every other enum registration passes false. Editing this case,
                // or copying it as a template for a new enum, changes that argument, so the value
                // has to be kept or chosen deliberately.
                __registry.Enum<Bosses.MotherBrain.MotherBrainHitboxParts>(new StateGraphName(name, Array.Empty<Type>()), true);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameCue":
                __registry.Enum<Bosses.Phantoon.PhantoonFlameCue>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoPostureKind":
                __registry.Enum<Bosses.Torizo.TorizoPostureKind>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseSpecies":
                __registry.Enum<Enemies.Corpses.DeadTourianCorpseSpecies>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirCueKind":
                __registry.Enum<Enemies.Evir.EvirCueKind>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAction":
                __registry.Enum<Enemies.KiHunters.KiHunterAction>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.HoltzSegment":
                // HoltzSegment is registered here as an enum, while HoltzEntity from the same
                // namespace goes through its own __StateRegister above. Enum and non-enum types
                // from one namespace can be registered by different routes in the same switch.
                __registry.Enum<Enemies.Rios.HoltzSegment>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.PirateLaserSpeed":
                __registry.Enum<Enemies.SpacePirates.PirateLaserSpeed>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseAnimationPhase":
                __registry.Enum<Frontend.Pause.PauseAnimationPhase>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAnimation":
                __registry.Enum<Rooms.RoomObjects.StationAnimation>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFamilyGroup":
                // This is the last recognised name in DeclaredIn100. Adding a type means adding a
                // case to one of the two switches, not both. The label must equal the full name,
                // and the call must match how the type registers: either its own __StateRegister
                // or the registry's Enum.
                __registry.Enum<Samus.Projectiles.ProjectileTrailFamilyGroup>(new StateGraphName(name, Array.Empty<Type>()), false);
                return true;
            // An unmatched or null name returns false with no registry call, matching
            // DeclaredIn99. Between them, the two methods cover only the names listed in their
            // cases.
            default:
                return false;
        }
    }
}
