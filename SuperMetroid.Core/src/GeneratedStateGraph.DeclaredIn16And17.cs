/*
 * Maps a type's full name to the call that registers that type on an IStateGraphRegistry, and
 * reports whether the name was recognised. DeclaredIn16 and DeclaredIn17 each hold one string
 * switch over a different set of names. For a matched class or struct, the method calls that
 * type's static __StateRegister with the registry. For a matched enum, it calls registry.Enum with
 * a StateGraphName built from the same text, plus a flag. The bool result is the only signal of a
 * match: true after the registration calls, false with no registry call. Neither method keeps
 * state; every effect goes through the registry argument.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the type named by name on __registry and returns true when name equals one of the
    /// labels below; any other name, including null (a C# string switch sends null to default),
    /// returns false with no registry call. Matching is ordinal and case-sensitive, so a
    /// differently cased name or one with a trailing space falls to default. Each match makes one
    /// registration, except KraidMouthTrailsHead, which also registers its nested enum. A type
    /// whose name is missing from these labels is not registered here and gets false back.
    /// </summary>
    static bool DeclaredIn16(string name, global::SuperMetroid.Core.IStateGraphRegistry @__registry)
    {
        // Labels are the namespace and type name joined with dots, the form Type.FullName gives
        // for a top-level type. C# rejects duplicate labels in one switch, so a single name can
        // never trigger two different cases within this method.
        switch (name)
        {
            // For class and struct entries the type registers itself: its static __StateRegister
            // receives the same registry, and what it records is decided by that type. The
            // global:: prefix starts lookup at the root namespace, so a nested namespace or type
            // also called SuperMetroid cannot capture the reference.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorCue":
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorCue.__StateRegister(@__registry);
                return true;

            // Deeper namespaces change nothing. The label is still the dotted full name, because
            // only types nested inside other types use the '+' form, as with PoseShape further
            // down.
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueAnimationDefinition":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueAnimationDefinition.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Assets.ColourFlash":
                global::SuperMetroid.Core.Assets.ColourFlash.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Audio.SoundEffectPriorityEffectKeys":
                global::SuperMetroid.Core.Audio.SoundEffectPriorityEffectKeys.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeCollapseDefinitions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeCollapseDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidAnimations":
                global::SuperMetroid.Core.Bosses.Kraid.FakeKraidAnimations.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectiles":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectiles.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoAttackDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.BombTorizoAttackDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Compatibility.BotwoonRandomRolls":
                global::SuperMetroid.Core.Compatibility.BotwoonRandomRolls.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Compatibility.CeresRidleyFireballTarget":
                global::SuperMetroid.Core.Compatibility.CeresRidleyFireballTarget.__StateRegister(@__registry);
                return true;

            // KraidMouthTrailsHead is the only case in either method that makes two registry
            // calls. Its own __StateRegister runs first, then its nested enum is registered.
            case "SuperMetroid.Core.Compatibility.KraidMouthTrailsHead":
                global::SuperMetroid.Core.Compatibility.KraidMouthTrailsHead.__StateRegister(@__registry);
                // PoseShape is nested inside KraidMouthTrailsHead, so its StateGraphName uses '+',
                // the separator Type.FullName gives nested types, instead of a dot. That string is
                // not a case label in either method. Passing
                // "SuperMetroid.Core.Compatibility.KraidMouthTrailsHead+PoseShape" directly
                // therefore returns false. The enum is registered only as part of matching its
                // enclosing type's name.
                @__registry.Enum<global::SuperMetroid.Core.Compatibility.KraidMouthTrailsHead.PoseShape>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.KraidMouthTrailsHead+PoseShape"), false);
                return true;

            case "SuperMetroid.Core.Compatibility.SuitShadeAtColourStep":
                global::SuperMetroid.Core.Compatibility.SuitShadeAtColourStep.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Evir.EvirPartListingDefinitions":
                global::SuperMetroid.Core.Enemies.Evir.EvirPartListingDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Kzan.KzanPartListingDefinitions":
                global::SuperMetroid.Core.Enemies.Kzan.KzanPartListingDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity":
                global::SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Rios.HoltzAnimations":
                global::SuperMetroid.Core.Enemies.Rios.HoltzAnimations.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricity":
                global::SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricity.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState":
                global::SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawAttackDefinitions":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAttackDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Escape.Artwork.EscapeTimerPresentationDefinitions":
                global::SuperMetroid.Core.Escape.Artwork.EscapeTimerPresentationDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteSheet":
                global::SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteSheet.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.Intro.IntroBabyActorDefinitions":
                global::SuperMetroid.Core.Frontend.Intro.IntroBabyActorDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.Map.Artwork.MapArrowPresentation":
                global::SuperMetroid.Core.Frontend.Map.Artwork.MapArrowPresentation.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Fx.CeresHazeStrength":
                global::SuperMetroid.Core.Fx.CeresHazeStrength.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Fx.RoomEffectBlend":
                global::SuperMetroid.Core.Fx.RoomEffectBlend.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Fx.ScrollingSkyLayer":
                global::SuperMetroid.Core.Fx.ScrollingSkyLayer.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Hud.HudTemplateImage":
                global::SuperMetroid.Core.Hud.HudTemplateImage.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Input.DemoRecordingEnd":
                global::SuperMetroid.Core.Input.DemoRecordingEnd.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Map.MapCellEdgeKeys":
                global::SuperMetroid.Core.Map.MapCellEdgeKeys.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Map.ShownMapCell":
                global::SuperMetroid.Core.Map.ShownMapCell.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rendering.PhantoonTranslucenceBlend":
                global::SuperMetroid.Core.Rendering.PhantoonTranslucenceBlend.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rendering.TurningRoomScenery":
                global::SuperMetroid.Core.Rendering.TurningRoomScenery.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.Backgrounds.PlacedWrittenPicture":
                global::SuperMetroid.Core.Rooms.Backgrounds.PlacedWrittenPicture.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.Doors.RoomDoorContacts":
                global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.LevelData.CollectibleBlockPairKeys":
                global::SuperMetroid.Core.Rooms.LevelData.CollectibleBlockPairKeys.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectStepOutcome":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectStepOutcome.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.RoomObjects.StationObjectDraws":
                global::SuperMetroid.Core.Rooms.RoomObjects.StationObjectDraws.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging":
                global::SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Abilities.DrainedSamusMovementResult":
                global::SuperMetroid.Core.Samus.Abilities.DrainedSamusMovementResult.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Abilities.PowerBombExplosionDefinitions":
                global::SuperMetroid.Core.Samus.Abilities.PowerBombExplosionDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Artwork.ProjectileSheetFrames":
                global::SuperMetroid.Core.Samus.Artwork.ProjectileSheetFrames.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Colours.SamusSuits":
                global::SuperMetroid.Core.Samus.Colours.SamusSuits.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Drawing.SamusBodyDraws":
                global::SuperMetroid.Core.Samus.Drawing.SamusBodyDraws.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Grapple.GrappleEnemyCollision":
                global::SuperMetroid.Core.Samus.Grapple.GrappleEnemyCollision.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Movement.SamusVerticalMotionDefinitions":
                global::SuperMetroid.Core.Samus.Movement.SamusVerticalMotionDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Projectiles.BeamFiring":
                global::SuperMetroid.Core.Samus.Projectiles.BeamFiring.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Projectiles.WaveParticleState":
                global::SuperMetroid.Core.Samus.Projectiles.WaveParticleState.__StateRegister(@__registry);
                return true;

            // From here to default the entries are enums, registered through the generic Enum<T>
            // call instead of a method on the type. Each StateGraphName repeats its case label
            // exactly, so the name handed to the registry matches the name used to reach this
            // case. Every Enum call in this method passes false as the last argument.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkSpeed":
                @__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkSpeed>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkSpeed"), false);
                return true;

            case "SuperMetroid.Core.Enemies.Kago.KagoSegment":
                @__registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoSegment"), false);
                return true;

            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileSegment":
                @__registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileSegment"), false);
                return true;

            case "SuperMetroid.Core.Enemies.Platforms.PlatformKind":
                @__registry.Enum<global::SuperMetroid.Core.Enemies.Platforms.PlatformKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformKind"), false);
                return true;

            case "SuperMetroid.Core.Enemies.Sparks.SparkAction":
                @__registry.Enum<global::SuperMetroid.Core.Enemies.Sparks.SparkAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkAction"), false);
                return true;

            case "SuperMetroid.Core.Map.MapCellSlope":
                @__registry.Enum<global::SuperMetroid.Core.Map.MapCellSlope>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Map.MapCellSlope"), false);
                return true;

            // Names not listed above, and null, end here. The method then returns false and never
            // touches the registry.
            default:
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Works the same way as DeclaredIn16, over a different set of names. No label here also
    /// appears in DeclaredIn16. So for any single name, at most one of the two methods returns true
    /// and performs registrations; trying both with the same name never registers anything twice.
    /// </summary>
    static bool DeclaredIn17(string name, global::SuperMetroid.Core.IStateGraphRegistry @__registry)
    {
        // Uses the same layout: types with their own __StateRegister first, then enum entries.
        // Label order does not affect which case runs, because a string switch compares the whole
        // value against every label.
        switch (name)
        {
            // Calls Ceres types' __StateRegister the same way as in DeclaredIn16, passing the
            // caller's registry unchanged.
            case "SuperMetroid.Core.Areas.Ceres.CeresEscapeWarningLookDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.CeresEscapeWarningLookDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior":
                global::SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonData":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonData.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Kraid.KraidBodyState":
                global::SuperMetroid.Core.Bosses.Kraid.KraidBodyState.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Kraid.KraidMouthHitboxDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.KraidMouthHitboxDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Kraid.KraidRoomObjects":
                global::SuperMetroid.Core.Bosses.Kraid.KraidRoomObjects.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHealthPicture":
                global::SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHealthPicture.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathState":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathState.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonSoundDefinitions":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonSoundDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Ridley.RidleyEntityFactory":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyEntityFactory.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandCrumbleDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandCrumbleDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Bosses.Torizo.TorizoRandomizedProjectileDefinition":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoRandomizedProjectileDefinition.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyParts":
                global::SuperMetroid.Core.Enemies.BossBodies.BossBodyParts.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Drawing.CommonEnemyEmptyFrames":
                global::SuperMetroid.Core.Enemies.Drawing.CommonEnemyEmptyFrames.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorPicture":
                global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorPicture.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteReactions":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteReactions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBehavior":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBehavior.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity":
                global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugState":
                global::SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugState.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Platforms.PlatformsBehavior":
                global::SuperMetroid.Core.Enemies.Platforms.PlatformsBehavior.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileBehavior":
                global::SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileBehavior.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileShownPicture":
                global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileShownPicture.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Enemies.EnemyPopulationLoader":
                global::SuperMetroid.Core.Enemies.EnemyPopulationLoader.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimations":
                global::SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimations.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.Map.MapStationDiscoveryRule":
                global::SuperMetroid.Core.Frontend.Map.MapStationDiscoveryRule.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.Title.Artwork.TitleShades":
                global::SuperMetroid.Core.Frontend.Title.Artwork.TitleShades.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.CapturedGameplayFrames":
                global::SuperMetroid.Core.Frontend.CapturedGameplayFrames.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Frontend.EndingGameSequence":
                global::SuperMetroid.Core.Frontend.EndingGameSequence.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Gameplay.OrdinaryRoomFrameLatch":
                global::SuperMetroid.Core.Gameplay.OrdinaryRoomFrameLatch.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Progression.StoryEventKeys":
                global::SuperMetroid.Core.Progression.StoryEventKeys.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rendering.CeresHazeRenderDefinitions":
                global::SuperMetroid.Core.Rendering.CeresHazeRenderDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.Artwork.AppearanceInput":
                global::SuperMetroid.Core.Rooms.Artwork.AppearanceInput.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.LevelData.ShootableReactionKeys":
                global::SuperMetroid.Core.Rooms.LevelData.ShootableReactionKeys.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.RoomObjects.EyeDoorEyeSetup":
                global::SuperMetroid.Core.Rooms.RoomObjects.EyeDoorEyeSetup.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulation":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulation.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationAnimationDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationAnimationDefinitions.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Runtime.Attract.AttractDemoInputDefinition":
                global::SuperMetroid.Core.Runtime.Attract.AttractDemoInputDefinition.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Runtime.DoorTransitionState":
                global::SuperMetroid.Core.Runtime.DoorTransitionState.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Abilities.SamusMorphBallMovement":
                global::SuperMetroid.Core.Samus.Abilities.SamusMorphBallMovement.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Movement.AerialMovementResult":
                global::SuperMetroid.Core.Samus.Movement.AerialMovementResult.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Samus.Movement.SamusKinematicsState":
                global::SuperMetroid.Core.Samus.Movement.SamusKinematicsState.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.Saves.GameSaveJsonDocument":
                global::SuperMetroid.Core.Saves.GameSaveJsonDocument.__StateRegister(@__registry);
                return true;

            case "SuperMetroid.Core.World.EnemyFramePhase":
                global::SuperMetroid.Core.World.EnemyFramePhase.__StateRegister(@__registry);
                return true;

            // Enum entries for this method start here. Each builds a new StateGraphName from its
            // own case label, so the registered name and the looked-up name match character for
            // character.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment":
                @__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment"), false);
                return true;

            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCueKind":
                @__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCueKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCueKind"), false);
                return true;

            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaSegment":
                @__registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaSegment"), false);
                return true;

            case "SuperMetroid.Core.Enemies.Kago.KagoBugMotion":
                @__registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoBugMotion>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugMotion"), false);
                return true;

            case "SuperMetroid.Core.Enemies.Metroids.MochtroidMovementMode":
                @__registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MochtroidMovementMode>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Metroids.MochtroidMovementMode"), false);
                return true;

            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainPhase":
                @__registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroMotherBrainPhase>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainPhase"), false);
                return true;

            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingCue":
                @__registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingCue"), false);
                return true;

            case "SuperMetroid.Core.Frontend.Map.MapElevatorDestination":
                @__registry.Enum<global::SuperMetroid.Core.Frontend.Map.MapElevatorDestination>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Map.MapElevatorDestination"), false);
                return true;

            case "SuperMetroid.Core.Frontend.Pause.PausePageTransitionStage":
                @__registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PausePageTransitionStage>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Pause.PausePageTransitionStage"), false);
                return true;

            // DefeatedBosses is the only enum in either method registered with true as the last
            // argument; every other Enum call passes false. Whatever the registry does with that
            // flag therefore applies to this enum alone. A new enum case copied from this one
            // would carry the true along.
            case "SuperMetroid.Core.Progression.DefeatedBosses":
                @__registry.Enum<global::SuperMetroid.Core.Progression.DefeatedBosses>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Progression.DefeatedBosses"), true);
                return true;

            case "SuperMetroid.Core.Rooms.LevelData.ShootableReaction":
                @__registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.ShootableReaction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction"), false);
                return true;

            case "SuperMetroid.Core.Samus.Abilities.ShinesparkPhase":
                @__registry.Enum<global::SuperMetroid.Core.Samus.Abilities.ShinesparkPhase>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkPhase"), false);
                return true;

            case "SuperMetroid.Core.Samus.Movement.SamusLiquidMedium":
                @__registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusLiquidMedium>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLiquidMedium"), false);
                return true;

            // Anything not listed above ends here, including every name handled by DeclaredIn16.
            // The method returns false without calling the registry.
            default:
            {
                return false;
            }
        }
    }
}
