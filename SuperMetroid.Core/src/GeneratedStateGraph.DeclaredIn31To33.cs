/*
 * Maps a namespace-qualified type name, passed as a string, to a state-registration call against
 * an IStateGraphRegistry, with the names split across three private lookup methods. Each method
 * switches on the name; a matching case hands the registry either to the type's own static
 * __StateRegister hook or, for enum types, to the registry's generic Enum method together with a
 * StateGraphName. A match returns true and a miss returns false, so callers learn whether that
 * method knew the name. The methods keep no fields and share no state; the registry argument is
 * the only thing passed through, and none of them depends on being called in any order. The using
 * directives let the case bodies name each type by its short name.
 */
using SuperMetroid.Core.Areas.Brinstar;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Cacatac;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.FuneNamihe;
using SuperMetroid.Core.Enemies.Grapple;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Enemies.Hoppers;
using SuperMetroid.Core.Enemies.Magdollite;
using SuperMetroid.Core.Enemies.Metroids;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Enemies.NoobTube;
using SuperMetroid.Core.Enemies.PipeBugs;
using SuperMetroid.Core.Enemies.Puyo;
using SuperMetroid.Core.Enemies.Rios;
using SuperMetroid.Core.Enemies.Ripper;
using SuperMetroid.Core.Enemies.Shaktool;
using SuperMetroid.Core.Enemies.Skultera;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Enemies.Yard;
using SuperMetroid.Core.Enemies.YappingMaws;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles one group of type names: if the name matches a case, the matching registration call
    /// runs and the method returns true; otherwise it returns false without touching the registry.
    /// For example, "SuperMetroid.Core.Audio.SoundQueue" matches the SoundQueue case here and
    /// returns true, while the same string given to DeclaredIn32 finds no case there and returns
    /// false. Any exception thrown by a registration call propagates out, and no bool is returned
    /// in that case.
    /// </summary>
    private static bool DeclaredIn31(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares with ordinary string equality, which is ordinal and
        // case-sensitive, so "superMetroid.core.audio.soundqueue" matches nothing. A null or empty
        // name matches no label and falls through to the false return. The compiler rejects
        // duplicate labels inside one switch, so the order of the cases has no effect on which one
        // is chosen.
        switch (name)
        {
            // The label spells out the full namespace and type, while the call below uses the
            // short name made available by the matching using directive. A mismatch between the
            // two would leave the call compiling but never reached under the intended name.
            case "SuperMetroid.Core.Areas.Brinstar.DachoraShaftCameraDefinitions":
                DachoraShaftCameraDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.MusicTrackJsonConverter":
                MusicTrackJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SoundQueue":
                SoundQueue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadFrame":
                BotwoonHeadFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyPhase":
                // Enum types have no __StateRegister hook here; they are registered through the
                // registry's generic Enum method instead. The StateGraphName is built from the
                // same literal as the case label, so the name looked up and the name registered
                // agree. Changing one string without the other would make them differ. Every enum
                // call in the file passes false as the second argument.
                __registry.Enum<BotwoonBodyPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireCameraDefinitions":
                CrocomireCameraDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonSoundDefinitions":
                DraygonSoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneAnimations":
                BabyMetroidMembraneAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObject":
                MotherBrainGlassObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonWindowEnd":
                __registry.Enum<PhantoonWindowEnd>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonWindowEnd"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoInitializationDefinition":
                TorizoInitializationDefinition.__StateRegister(__registry);
                return true;
            // These five Compatibility cases resolve through the SuperMetroid.Core.Compatibility
            // using directive. They follow the same pattern as the other hook cases: the registry
            // is passed straight through and the method reports success.
            case "SuperMetroid.Core.Compatibility.CountsRunBelowZero":
                CountsRunBelowZero.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.FirstPlaceFallAcceleration":
                FirstPlaceFallAcceleration.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.RoomHandOver":
                RoomHandOver.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ShinesparkCrashEchoPlaces":
                ShinesparkCrashEchoPlaces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.TorizoWalkLeftVelocity":
                TorizoWalkLeftVelocity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Artwork.EnemyFrameName":
                EnemyFrameName.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustAnimation":
                ChozoTourianDustAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheSpawnSettings":
                FuneNamiheSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipBottomEntity":
                GunshipBottomEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidCue":
                MetroidCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeGeometry":
                MorphBallEyeGeometry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileCue":
                NoobTubeProjectileCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Puyo.PuyoBehavior":
                PuyoBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.RioEntity":
                RioEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawEnemyState":
                YappingMawEnemyState.__StateRegister(__registry);
                return true;
            // EndingTextStyle is registered as an enum, while the next case, EndingTextStyleKeys,
            // goes through its own __StateRegister hook. The two names differ only by a suffix, so
            // each label has to stay paired with the right kind of call.
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle":
                __registry.Enum<EndingTextStyle>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyleKeys":
                EndingTextStyleKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTextTyping":
                EndingTextTyping.__StateRegister(__registry);
                return true;
            // Two enum cases sit next to each other here. Each builds its StateGraphName from its
            // own label, so neither one registers under the other's name.
            case "SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimation":
                __registry.Enum<IntroEggEffectAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimation"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroIllustration":
                __registry.Enum<IntroIllustration>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroIllustration"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapStationPositions":
                MapStationPositions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleCardDefinitions":
                TitleCardDefinitions.__StateRegister(__registry);
                return true;
            // GameSessionComposer and SessionGameplaySoundState live directly in
            // SuperMetroid.Core.Frontend rather than in a sub-namespace. That is why their labels
            // stop at Frontend, even though they follow the Frontend.Title entries.
            case "SuperMetroid.Core.Frontend.GameSessionComposer":
                GameSessionComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.SessionGameplaySoundState":
                SessionGameplaySoundState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.PlacedHudImage":
                PlacedHudImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPicture":
                __registry.Enum<CeresFloorActorPicture>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPicture"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SlopeShapeDefinitions":
                SlopeShapeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObjectDefinitions":
                BlockReactionObjectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusVisorShadeState":
                SamusVisorShadeState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusAtmosphericEffectDefinitions":
                SamusAtmosphericEffectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrapplePhaseDefinitions":
                GrapplePhaseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleSwing":
                SamusGrappleSwing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseInputRules":
                SamusPoseInputRules.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileAnimations":
                SamusProjectileAnimations.__StateRegister(__registry);
                return true;
            // SamusPoseMovementRun is in the World namespace despite its Samus-style name. The
            // label follows the namespace, not the prefix of the type name.
            case "SuperMetroid.Core.World.SamusPoseMovementRun":
                SamusPoseMovementRun.__StateRegister(__registry);
                return true;
        }

        // Reached only when no case matched, including for null and empty names. Returning false
        // without any side effect tells the caller that nothing was registered for this name.
        return false;
    }

    /// <summary>
    /// Works the same way as DeclaredIn31 but over a separate set of names. A name handled here
    /// returns true after its single registration call; any other name returns false and leaves the
    /// registry untouched.
    /// </summary>
    private static bool DeclaredIn32(string name, IStateGraphRegistry __registry)
    {
        // The matching rules are the same as in the other two methods: exact, case-sensitive
        // comparison, with null or empty input falling through to false.
        switch (name)
        {
            case "SuperMetroid.Core.Assets.EncounterLook":
                EncounterLook.__StateRegister(__registry);
                return true;
            // Example: the name "SuperMetroid.Core.Assets.RgbaPixel" reaches this case, calls
            // RgbaPixel.__StateRegister with the caller's registry, and returns true.
            case "SuperMetroid.Core.Assets.RgbaPixel":
                RgbaPixel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonArmsEntity":
                DraygonArmsEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidLintPhase":
                // KraidLintPhase goes through the enum path while its Kraid neighbour,
                // KraidMouthShapeRead, uses its own hook. Which call applies depends on the case,
                // not on the namespace.
                __registry.Enum<KraidLintPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidLintPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeRead":
                KraidMouthShapeRead.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeDefinitions":
                MotherBrainFadeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkGait":
                MotherBrainWalkGait.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameDefinitions":
                PhantoonCasualFlameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPathSpeed":
                PhantoonPathSpeed.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonRainFlameState":
                PhantoonRainFlameState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingSegment":
                __registry.Enum<SporeSpawnCeilingSegment>(new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoAnimation":
                __registry.Enum<TorizoAnimation>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoAnimation"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeDachoraAnimations":
                EscapeDachoraAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyShowing":
                BossBodyShowing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacAnimations":
                CacatacAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseSpawnSettings":
                CorpseSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Grapple.GrappleTargetDefinitions":
                GrappleTargetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipDustSegment":
                __registry.Enum<GunshipDustSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipDustSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperHopSize":
                __registry.Enum<HopperHopSize>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperHopSize"), false);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeEntity":
                MorphBallEyeEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolHeadPictures":
                ShaktoolHeadPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateCue":
                WalkingSpacePirateCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAction":
                __registry.Enum<WreckedShipGhostAction>(new StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardAirborneAnimationDefinition":
                YardAirborneAnimationDefinition.__StateRegister(__registry);
                return true;
            // EnemyAudioQueue and PopulatedEnemyPlace sit directly in SuperMetroid.Core.Enemies,
            // so their labels have one segment fewer than the sub-namespace enemy entries above
            // them.
            case "SuperMetroid.Core.Enemies.EnemyAudioQueue":
                EnemyAudioQueue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PopulatedEnemyPlace":
                PopulatedEnemyPlace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacement":
                CeresRevealActorPlacement.__StateRegister(__registry);
                return true;
            // The JSON converter type is handled like any other non-enum type here: it gets the
            // registry through its own __StateRegister, with no special treatment.
            case "SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRoleJsonConverter":
                ZebesRevealActorRoleJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowPulseFrame":
                PauseReserveArrowPulseFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleSkipStage":
                __registry.Enum<TitleSkipStage>(new StateGraphName("SuperMetroid.Core.Frontend.Title.TitleSkipStage"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleSprite":
                __registry.Enum<TitleSprite>(new StateGraphName("SuperMetroid.Core.Frontend.Title.TitleSprite"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.ShownEquipmentLabel":
                ShownEquipmentLabel.__StateRegister(__registry);
                return true;
            // HudIcon takes the enum path. Its StateGraphName literal repeats the case label
            // exactly, like the other enum cases.
            case "SuperMetroid.Core.Hud.HudIcon":
                __registry.Enum<HudIcon>(new StateGraphName("SuperMetroid.Core.Hud.HudIcon"), false);
                return true;
            case "SuperMetroid.Core.Rendering.GameplayEffectCapture":
                GameplayEffectCapture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.MotherBrainAscentDisplay":
                MotherBrainAscentDisplay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.PictureGridLayer":
                PictureGridLayer.__StateRegister(__registry);
                return true;
            // ShotBlock resolves through the Rooms.LevelData using directive and is registered
            // through its own hook.
            case "SuperMetroid.Core.Rooms.LevelData.ShotBlock":
                ShotBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomScrollChange":
                __registry.Enum<RoomScrollChange>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomScrollChange"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeObjects":
                SpeedBoosterEscapeObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions":
                RoomScrollDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientations":
                GrappleRopeOrientations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleFiringResponse":
                __registry.Enum<GrappleFiringResponse>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleFiringResponse"), false);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseInputList":
                SamusPoseInputList.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BeamCombos":
                BeamCombos.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.HorizontalDirectionKeys":
                HorizontalDirectionKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.RotationAngle":
                RotationAngle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomMainUpdate":
                RoomMainUpdate.__StateRegister(__registry);
                return true;
            // This is the last name this method recognises. Anything after this point in the
            // switch falls through to the false return below.
            case "SuperMetroid.Core.World.RoomScope":
                RoomScope.__StateRegister(__registry);
                return true;
        }

        // As in the other methods, false means only that this switch had no matching label. No
        // registration has happened for the name.
        return false;
    }

    /// <summary>
    /// Works the same way as the other two lookup methods for a third set of names. A match runs
    /// exactly one registration call and returns true; anything else returns false.
    /// </summary>
    private static bool DeclaredIn33(string name, IStateGraphRegistry __registry)
    {
        // The comparison is exact and case-sensitive, and null or empty names fall through to the
        // false return.
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Ceres.CeresBabyPoseHold":
                CeresBabyPoseHold.__StateRegister(__registry);
                return true;
            // Example: "SuperMetroid.Core.Audio.BeatLength" matches here, calls
            // BeatLength.__StateRegister with the registry, and the method returns true.
            case "SuperMetroid.Core.Audio.BeatLength":
                BeatLength.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.GameplayMusicRequest":
                GameplayMusicRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.MusicRequest":
                MusicRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireVolley":
                CrocomireVolley.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidEnemyState":
                KraidEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMouthHitboxes":
                KraidMouthHitboxes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRiseDefinitions":
                KraidRiseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttackDamage":
                MotherBrainAttackDamage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimations":
                MotherBrainHandBeamAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyAfterburnDefinitions":
                RidleyAfterburnDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyGrabs":
                RidleyGrabs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyWingBeat":
                RidleyWingBeat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEnemyState":
                SporeSpawnEnemyState.__StateRegister(__registry);
                return true;
            // DeadTourianEntity resolves through the Enemies.Corpses using directive. It is
            // handled by its own hook like the other entity types in this switch.
            case "SuperMetroid.Core.Enemies.Corpses.DeadTourianEntity":
                DeadTourianEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAction":
                __registry.Enum<MagdolliteBodyAction>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugSpawnSettings":
                BrinstarPipeBugSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.JetRipperEntity":
                JetRipperEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skultera.SkulteraSpawnSettings":
                SkulteraSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.GoldNinjaSpacePirateEntity":
                GoldNinjaSpacePirateEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserDefinitions":
                WorkRobotLaserDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue":
                YappingMawCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyDeathExplosionState":
                EnemyDeathExplosionState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyFollowerListingDefinitions":
                EnemyFollowerListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPowerBombReaction":
                EnemyPowerBombReaction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTypewriterSetup":
                EndingTypewriterSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamilyKeys":
                CinematicSpriteFamilyKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeAnimations":
                NoobTubeAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ScrollTriggerPlacements":
                ScrollTriggerPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBlockCollision":
                SamusBlockCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationTurnTransition":
                SamusAnimationTurnTransition.__StateRegister(__registry);
                return true;
            // SamusSuitDamageDefinitions is declared directly in SuperMetroid.Core.Samus, so its
            // label has no sub-namespace between Samus and the type name.
            case "SuperMetroid.Core.Samus.SamusSuitDamageDefinitions":
                SamusSuitDamageDefinitions.__StateRegister(__registry);
                return true;
            // This is the only Fx entry in the file, and it resolves through the
            // SuperMetroid.Core.Fx using directive.
            case "SuperMetroid.Core.Fx.SpecialAirReactionEffects":
                SpecialAirReactionEffects.__StateRegister(__registry);
                return true;
            // The last four cases are all enum registrations, each passing a StateGraphName that
            // repeats its own label along with false.
            case "SuperMetroid.Core.Frontend.FileSelect.AreaMapBackgroundGlow":
                __registry.Enum<AreaMapBackgroundGlow>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.AreaMapBackgroundGlow"), false);
                return true;
            case "SuperMetroid.Core.Hud.HudAmmoCounter":
                __registry.Enum<HudAmmoCounter>(new StateGraphName("SuperMetroid.Core.Hud.HudAmmoCounter"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.StandingCollisionType":
                __registry.Enum<StandingCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.StandingCollisionType"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusVerticalDirection":
                __registry.Enum<SamusVerticalDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusVerticalDirection"), false);
                return true;
        }

        // Reached for any name outside this switch's labels, including null and empty names. The
        // registry is left untouched and false tells the caller that the name was not handled
        // here.
        return false;
    }
}
