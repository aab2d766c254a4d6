/*
 * Maps a fully qualified type name to the code that registers that type with an
 * IStateGraphRegistry, and reports whether the name was recognised. Each of the two methods is a
 * single string switch. Class and struct names call the type's own static __StateRegister with the
 * registry. Enum names are registered directly through the registry's generic Enum method. Neither
 * method keeps any state: every effect goes through the registry or the called type. Both are
 * private, so only other members of the partial GeneratedStateGraph class can reach them.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only after it has run the registration for a name it knows, and false when it
    /// has touched nothing. The registry is passed through unchanged to whichever registration
    /// runs. Nothing records which names were already handled, so calling twice with the same name
    /// runs that registration twice; what happens then depends on the registry.
    /// </summary>
    private static bool DeclaredIn23(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string uses exact, case-sensitive, ordinal equality, with no trimming
        // or partial matching. For example, "SuperMetroid.Core.Audio.LoopingSoundEffectClip"
        // reaches the call below it and yields true. "LoopingSoundEffectClip" alone, or the same
        // text in lower case, falls to default and yields false.
        switch (name)
        {
        // A case label is the only key compared here. If a type is renamed or moved, its
        // __StateRegister call stops compiling until it is updated, but the string label does not.
        // A stale label still compiles and simply stops matching, so the new name falls through to
        // default.
        case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresEscapeWarningPictures":
            // What gets registered, and in what shape, is decided inside the named type's own
            // __StateRegister. This line only routes the call.
            SuperMetroid.Core.Areas.Ceres.Artwork.CeresEscapeWarningPictures.__StateRegister(__registry);
            // Returning straight after the call ends the switch; C# does not allow one case to
            // fall through into the next, so each matched name runs exactly one registration.
            return true;
        case "SuperMetroid.Core.Assets.GameplayShadingBuilder":
            SuperMetroid.Core.Assets.GameplayShadingBuilder.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Audio.LoopingSoundEffectClip":
            SuperMetroid.Core.Audio.LoopingSoundEffectClip.__StateRegister(__registry);
            return true;
        // Labels for class-like types run from here to the MorphBallBombDefinitions case, 43 of
        // them, and all follow the same call-then-return-true shape.
        case "SuperMetroid.Core.Bosses.Botwoon.BotwoonEntity":
            SuperMetroid.Core.Bosses.Botwoon.BotwoonEntity.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaChange":
            SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaChange.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeletonDefinitions":
            SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeletonDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSoundDefinitions":
            SuperMetroid.Core.Bosses.Crocomire.CrocomireSoundDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonObjects":
            SuperMetroid.Core.Bosses.Draygon.DraygonCannonObjects.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Kraid.KraidBehaviorDependencies":
            SuperMetroid.Core.Bosses.Kraid.KraidBehaviorDependencies.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Kraid.KraidStageRun":
            SuperMetroid.Core.Bosses.Kraid.KraidStageRun.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurrets":
            SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurrets.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityEffect":
            SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibilityEffect.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPart":
            SuperMetroid.Core.Bosses.Phantoon.PhantoonPart.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Ridley.RidleyColours":
            SuperMetroid.Core.Bosses.Ridley.RidleyColours.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Ridley.RidleyEncounter":
            SuperMetroid.Core.Bosses.Ridley.RidleyEncounter.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBehaviorDependencies":
            SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnBehaviorDependencies.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Torizo.BombTorizoVariant":
            SuperMetroid.Core.Bosses.Torizo.BombTorizoVariant.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Animals.EscapeAnimalMotionDefinitions":
            SuperMetroid.Core.Enemies.Animals.EscapeAnimalMotionDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomObject":
            SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomObject.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseDefinition":
            SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseDefinition.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseEnemyState":
            SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseEnemyState.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Hibashi.HibashiSpawnSettings":
            SuperMetroid.Core.Enemies.Hibashi.HibashiSpawnSettings.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Magdollite.Artwork.MagdolliteShades":
            SuperMetroid.Core.Enemies.Magdollite.Artwork.MagdolliteShades.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugEntity":
            SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugEntity.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Platforms.PlatformEnemyState":
            SuperMetroid.Core.Enemies.Platforms.PlatformEnemyState.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainSegment":
            SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainSegment.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSide":
            SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSide.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.SpacePirates.PirateHitboxShotActions":
            SuperMetroid.Core.Enemies.SpacePirates.PirateHitboxShotActions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Sparks.SparkMovementDefinitions":
            SuperMetroid.Core.Enemies.Sparks.SparkMovementDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.Ending.EndingRewardRevealScene":
            SuperMetroid.Core.Frontend.Ending.EndingRewardRevealScene.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.Options.GameOptionsCursorPolicy":
            SuperMetroid.Core.Frontend.Options.GameOptionsCursorPolicy.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.Title.Artwork.TitleGradientPresentation":
            SuperMetroid.Core.Frontend.Title.Artwork.TitleGradientPresentation.__StateRegister(__registry);
            return true;
        // This label sits after the deeper Frontend namespaces rather than in strict alphabetical
        // order. That has no effect, because case labels are distinct constants and the order of
        // cases never changes which one matches.
        case "SuperMetroid.Core.Frontend.GameplayRuntimeFactory":
            SuperMetroid.Core.Frontend.GameplayRuntimeFactory.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.IntroCinematicGamePhase":
            SuperMetroid.Core.Frontend.IntroCinematicGamePhase.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Gameplay.GameplayAssists":
            SuperMetroid.Core.Gameplay.GameplayAssists.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Input.HeldButtonRepeat":
            SuperMetroid.Core.Input.HeldButtonRepeat.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rendering.BossBodyView":
            SuperMetroid.Core.Rendering.BossBodyView.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rendering.GradientStop":
            SuperMetroid.Core.Rendering.GradientStop.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.Doors.BlueDoorCaps":
            SuperMetroid.Core.Rooms.Doors.BlueDoorCaps.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.Doors.DoorRoomEvent":
            SuperMetroid.Core.Rooms.Doors.DoorRoomEvent.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShapeCell":
            SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShapeCell.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDrawDefinitions":
            SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDrawDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Projectiles.MorphBallBombDefinitions":
            SuperMetroid.Core.Samus.Projectiles.MorphBallBombDefinitions.__StateRegister(__registry);
            return true;
        // Enum types are registered through the registry's generic Enum method, not a static
        // method on the type. The type argument supplies the enum. The StateGraphName repeats the
        // case label and carries an empty Type array. Array.Empty returns one shared, cached empty
        // array, so these calls allocate no new array each time. This method has eight such enum
        // cases.
        case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisProgress":
            // The false argument is passed the same way for every enum case in both methods.
            __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisProgress>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisProgress", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.Puyo.PuyoAction":
            __registry.Enum<SuperMetroid.Core.Enemies.Puyo.PuyoAction>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoAction", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeSegment":
            __registry.Enum<SuperMetroid.Core.Enemies.Skree.SkreeMetareeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Skree.SkreeMetareeSegment", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Frontend.Ending.EndingRewardDress":
            __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardDress>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingRewardDress", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Frontend.Pause.MapIndicatorSegment":
            __registry.Enum<SuperMetroid.Core.Frontend.Pause.MapIndicatorSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.MapIndicatorSegment", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleBlock":
            __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleBlock>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleBlock", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior":
            __registry.Enum<SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior", Array.Empty<Type>()), false);
            return true;
        // The last enum case; like the others, it returns true as soon as the registry call
        // returns.
        case "SuperMetroid.Core.World.RoomMainOutcome":
            __registry.Enum<SuperMetroid.Core.World.RoomMainOutcome>(new StateGraphName("SuperMetroid.Core.World.RoomMainOutcome", Array.Empty<Type>()), false);
            return true;
        // Every other input ends here: unknown names, the empty string, and null, because a string
        // switch with no null case sends null to default. Nothing is registered and the registry
        // is left untouched, so false means this method did nothing for the name.
        default:
            return false;
        }
    }

    /// <summary>
    /// Has the same contract as DeclaredIn23, over a different set of names. None of its labels
    /// also appears in DeclaredIn23, so any name is recognised by at most one of the two methods.
    /// It holds 45 class-like cases followed by 12 enum cases.
    /// </summary>
    private static bool DeclaredIn24(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
        // As above, each label must equal, character for character, the text a caller passes. The
        // type named in the call is resolved at compile time, but the label is not checked against
        // it.
        case "SuperMetroid.Core.Assets.ColourLevel":
            SuperMetroid.Core.Assets.ColourLevel.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Crocomire.CrocomireCorpseCollision":
            SuperMetroid.Core.Bosses.Crocomire.CrocomireCorpseCollision.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Draygon.DraygonTailPoses":
            SuperMetroid.Core.Bosses.Draygon.DraygonTailPoses.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Kraid.KraidNailContourDefinitions":
            SuperMetroid.Core.Bosses.Kraid.KraidNailContourDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Kraid.KraidReactions":
            SuperMetroid.Core.Bosses.Kraid.KraidReactions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutationDefinitions":
            SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutationDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase":
            SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop":
            SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Ridley.RidleyCollisionDefinitions":
            SuperMetroid.Core.Bosses.Ridley.RidleyCollisionDefinitions.__StateRegister(__registry);
            return true;
        // RidleyEncounterState is matched only as that whole string. The shorter
        // "SuperMetroid.Core.Bosses.Ridley.RidleyEncounter" does not match here; only DeclaredIn23
        // recognises it.
        case "SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState":
            SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentDefinitions":
            SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Compatibility.RoomReadingOrder":
            SuperMetroid.Core.Compatibility.RoomReadingOrder.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.BossBodies.PlacedBossBody":
            SuperMetroid.Core.Enemies.BossBodies.PlacedBossBody.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Choot.ChootEntity":
            SuperMetroid.Core.Enemies.Choot.ChootEntity.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueState":
            SuperMetroid.Core.Enemies.Chozo.ChozoStatueState.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.FuneNamihe.FuneEntity":
            SuperMetroid.Core.Enemies.FuneNamihe.FuneEntity.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Gunship.GunshipPieces":
            SuperMetroid.Core.Enemies.Gunship.GunshipPieces.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Kago.KagoEntity":
            SuperMetroid.Core.Enemies.Kago.KagoEntity.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat":
            SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.Skree.SkreeEntity":
            SuperMetroid.Core.Enemies.Skree.SkreeEntity.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawSpawnSettings":
            SuperMetroid.Core.Enemies.YappingMaws.YappingMawSpawnSettings.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.EnemyCompositeListing":
            SuperMetroid.Core.Enemies.EnemyCompositeListing.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.EnemyPowerBombLethal":
            SuperMetroid.Core.Enemies.EnemyPowerBombLethal.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.OccupiedEnemyPlace":
            SuperMetroid.Core.Enemies.OccupiedEnemyPlace.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Enemies.RoomEnemyAuxiliaryDefinitionCatalog":
            SuperMetroid.Core.Enemies.RoomEnemyAuxiliaryDefinitionCatalog.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition":
            SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.Ending.EndingLogoCrossfadeStep":
            SuperMetroid.Core.Frontend.Ending.EndingLogoCrossfadeStep.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteShades":
            SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteShades.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Frontend.Title.TitleBabyPoseKeys":
            SuperMetroid.Core.Frontend.Title.TitleBabyPoseKeys.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Fx.Artwork.RoomEffectPictures":
            SuperMetroid.Core.Fx.Artwork.RoomEffectPictures.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Progression.ExploredMapCells":
            SuperMetroid.Core.Progression.ExploredMapCells.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.Backgrounds.RoomWarningText":
            SuperMetroid.Core.Rooms.Backgrounds.RoomWarningText.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.Doors.EyeDoorBodyObject":
            SuperMetroid.Core.Rooms.Doors.EyeDoorBodyObject.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannonSetup":
            SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannonSetup.__StateRegister(__registry);
            return true;
        // Because matching uses the whole string, a name that is a prefix of another causes no
        // ambiguity. "...MotherBrainEscapeGateObject" lands here and
        // "...MotherBrainEscapeGateObjectDrawDefinitions" lands on the next case, each running
        // only its own registration.
        case "SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateObject":
            SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateObject.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateObjectDrawDefinitions":
            SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateObjectDrawDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubePieceStart":
            SuperMetroid.Core.Rooms.RoomObjects.NoobTubePieceStart.__StateRegister(__registry);
            return true;
        // Types outside the nested RoomObjects namespace are mixed in with those inside it. As in
        // DeclaredIn23, this ordering does not affect matching.
        case "SuperMetroid.Core.Rooms.RoomStateSelectionContext":
            SuperMetroid.Core.Rooms.RoomStateSelectionContext.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Abilities.RainbowGlowHold":
            SuperMetroid.Core.Samus.Abilities.RainbowGlowHold.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Abilities.ShinesparkDefinitions":
            SuperMetroid.Core.Samus.Abilities.ShinesparkDefinitions.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Drawing.SamusAtmosphericEffects":
            SuperMetroid.Core.Samus.Drawing.SamusAtmosphericEffects.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Movement.SpeedBoostCountdown":
            SuperMetroid.Core.Samus.Movement.SpeedBoostCountdown.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Movement.SquareSlopes":
            SuperMetroid.Core.Samus.Movement.SquareSlopes.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.Samus.Projectiles.WaveBeamFlight":
            SuperMetroid.Core.Samus.Projectiles.WaveBeamFlight.__StateRegister(__registry);
            return true;
        case "SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions":
            SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.__StateRegister(__registry);
            return true;
        // The enum cases for this method start here, built the same way as in DeclaredIn23: the
        // type argument names the enum, and the StateGraphName carries the same full name with an
        // empty, shared Type array.
        case "SuperMetroid.Core.Audio.MusicDataSet":
            __registry.Enum<SuperMetroid.Core.Audio.MusicDataSet>(new StateGraphName("SuperMetroid.Core.Audio.MusicDataSet", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueSegment":
            __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoStatueSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSegment", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustSegment":
            __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustSegment", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent":
            __registry.Enum<SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAction":
            __registry.Enum<SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAction>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAction", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment":
            __registry.Enum<SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Enemies.Powamp.PowampBodySegment":
            __registry.Enum<SuperMetroid.Core.Enemies.Powamp.PowampBodySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodySegment", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessageId":
            __registry.Enum<SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessageId>(new StateGraphName("SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessageId", Array.Empty<Type>()), false);
            return true;
        // An enum declared directly in the Frontend namespace is handled exactly like the more
        // deeply nested ones; nesting depth plays no part in the lookup.
        case "SuperMetroid.Core.Frontend.AttractPlaybackEnd":
            __registry.Enum<SuperMetroid.Core.Frontend.AttractPlaybackEnd>(new StateGraphName("SuperMetroid.Core.Frontend.AttractPlaybackEnd", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Rooms.LevelData.SpikeReaction":
            __registry.Enum<SuperMetroid.Core.Rooms.LevelData.SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction", Array.Empty<Type>()), false);
            return true;
        case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationPhase":
            __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SaveStationPhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SaveStationPhase", Array.Empty<Type>()), false);
            return true;
        // The last enum case in this method; it returns true right after the registry call.
        case "SuperMetroid.Core.Samus.Abilities.XrayBeamPhase":
            __registry.Enum<SuperMetroid.Core.Samus.Abilities.XrayBeamPhase>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayBeamPhase", Array.Empty<Type>()), false);
            return true;
        // This default is reached for null, the empty string and any name outside this method's
        // list, including every name that DeclaredIn23 recognises. It returns false without
        // touching the registry.
        default:
            return false;
        }
    }

}
