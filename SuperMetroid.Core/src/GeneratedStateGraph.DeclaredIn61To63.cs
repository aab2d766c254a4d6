/*
 * Maps a fully qualified type name to the state-graph registration for that type, covering the
 * names grouped under 61, 62 and 63. Each of the three methods switches on the exact name. On a
 * match it either calls that type's own static __StateRegister with the registry, or, for an enum,
 * calls the registry's Enum<T> with a StateGraphName built from the name, and then returns true. A
 * name that no case lists reaches default and returns false without touching the registry. The
 * methods share no state: the registry passed in is the only thing they use, and the only ordering
 * is the sequence of calls inside one case.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true after registering the type whose full name equals name, and false for every
    /// other name with the registry left untouched. For example,
    /// "SuperMetroid.Core.Bosses.Phantoon.PhantoonEntity" runs
    /// PhantoonEntity.__StateRegister(__registry) and returns true. The same string passed to
    /// DeclaredIn62 or DeclaredIn63 falls through to their default branches and returns false.
    /// </summary>
    private static bool DeclaredIn61(string name, IStateGraphRegistry __registry)
    {
        // C# compares a string switch against its labels with ordinal, case-sensitive equality, so
        // name must match a label character for character.
        // "superMetroid.Core.Fx.RoomEarthquakeDefinitions", or a name with trailing whitespace,
        // matches nothing and returns false. A null name matches no constant label and goes to
        // default, so it returns false rather than throwing.
        switch (name)
        {
          // Each label is a full type name with dot-separated namespaces, while the call below
          // reaches the same type through a path relative to SuperMetroid.Core. A type that is
          // renamed or moved needs both the label and the call changed; otherwise the label no
          // longer matches the type's name, or the call no longer compiles.
          case "SuperMetroid.Core.Areas.Ceres.CeresDoorFactory":
         {
             // The type's static __StateRegister receives the registry and does the registration
             // itself. What gets recorded is decided inside that method; this switch only forwards
             // the registry and reports that the name was recognised.
             Areas.Ceres.CeresDoorFactory.__StateRegister(__registry);
             // Returning true ends the call once this one case has run. Nothing here remembers
             // earlier calls, so passing the same name again runs __StateRegister again, and any
             // effect of a repeated registration depends on the registry.
             return true;
         }
          case "SuperMetroid.Core.Areas.Ceres.CeresSteamCollisionDefinitions":
         {
             Areas.Ceres.CeresSteamCollisionDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeAnimation":
         {
             Bosses.MotherBrain.MotherBrainTopTubeAnimation.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Phantoon.PhantoonEntity":
         {
             Bosses.Phantoon.PhantoonEntity.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Phantoon.PhantoonRandomDefinitions":
         {
             Bosses.Phantoon.PhantoonRandomDefinitions.__StateRegister(__registry);
             return true;
         }
          // Types under Compatibility take the same path as every other type: one __StateRegister
          // call, then true. The namespace does not change how the match is handled.
          case "SuperMetroid.Core.Compatibility.SoundSuppression":
         {
             Compatibility.SoundSuppression.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Compatibility.WorkRobotLaserSoundRange":
         {
             Compatibility.WorkRobotLaserSoundRange.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Alcoon.AlcoonSpitPoses":
         {
             Enemies.Alcoon.AlcoonSpitPoses.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Dragon.DragonPhases":
         {
             Enemies.Dragon.DragonPhases.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Gunship.GunshipBehavior":
         {
             Enemies.Gunship.GunshipBehavior.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.KiHunters.KiHunterPartListingDefinitions":
         {
             Enemies.KiHunters.KiHunterPartListingDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCue":
         {
             Enemies.MamaTurtles.MamaTurtleCue.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileState":
         {
             Enemies.Projectiles.EnemyProjectileState.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Rios.HoltzBehavior":
         {
             Enemies.Rios.HoltzBehavior.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Waver.WaverBehavior":
         {
             Enemies.Waver.WaverBehavior.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawReach":
         {
             Enemies.YappingMaws.YappingMawReach.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Yard.YardReactions":
         {
             Enemies.Yard.YardReactions.__StateRegister(__registry);
             return true;
         }
          // Label order does not decide which case runs, because every label in one switch is
          // distinct. C# rejects a duplicate case label at compile time, so a name can be listed
          // only once per method.
          case "SuperMetroid.Core.Enemies.QuadraticCurveSpeed":
         {
             Enemies.QuadraticCurveSpeed.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.RandomSampleFieldSelections":
         {
             Enemies.RandomSampleFieldSelections.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaption":
         {
             Frontend.CeresCinematics.SpaceColonyCaption.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Fx.RoomEarthquakeDefinitions":
         {
             Fx.RoomEarthquakeDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Gameplay.GameplayDisplayLatch":
         {
             Gameplay.GameplayDisplayLatch.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Hud.HudReserveIndicatorImage":
         {
             Hud.HudReserveIndicatorImage.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rendering.HudLayer":
         {
             Rendering.HudLayer.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rendering.InsetSceneLayer":
         {
             Rendering.InsetSceneLayer.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.Doors.BlueDoorCapObject":
         {
             Rooms.Doors.BlueDoorCapObject.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.LevelData.BlockMirroringKeys":
         {
             Rooms.LevelData.BlockMirroringKeys.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.CrateriaMainstreetEscapePassageDraws":
         {
             Rooms.RoomObjects.CrateriaMainstreetEscapePassageDraws.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.CrateriaMainstreetEscapePassageObjectDefinitions":
         {
             // This case makes two registry calls instead of one: first the outer type's own
             // __StateRegister, then the enum nested inside it.
             Rooms.RoomObjects.CrateriaMainstreetEscapePassageObjectDefinitions.__StateRegister(__registry);
             // The nested enum's name joins outer and inner type with '+', the form .NET uses in a
             // nested type's full name, so this StateGraphName differs from the case label. No
             // label in these three switches names the nested enum itself. Looking up the outer
             // type is therefore the only route here that registers it, and it always follows the
             // outer type's registration.
             __registry.Enum<Rooms.RoomObjects.CrateriaMainstreetEscapePassageObjectDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CrateriaMainstreetEscapePassageObjectDefinitions+Draw", []), false);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacementDefinitions":
         {
             Rooms.RoomObjects.LoadStationPlacementDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationActivation":
         {
             Rooms.RoomObjects.SaveStationActivation.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Runtime.Attract.AttractDemoSamusSetups":
         {
             Runtime.Attract.AttractDemoSamusSetups.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Movement.SamusHorizontalDisplacement":
         {
             Samus.Movement.SamusHorizontalDisplacement.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeedDefinitions":
         {
             Samus.Movement.SamusHorizontalSpeedDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Spatial.RoomGridConversions":
         {
             Spatial.RoomGridConversions.__StateRegister(__registry);
             return true;
         }
          // The cases from here to default are enums. These have no __StateRegister call here, so
          // the registry registers each one directly through Enum<T>.
          case "SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionSpawnerCue":
         {
             // The registry gets the type from the generic argument and the name from the
             // StateGraphName. For a top-level enum, that name is the same text as the case label.
             // Because the string is written out rather than taken from the type, a rename has to
             // update the label and this literal together. The second argument is an empty
             // collection expression, and the final argument is false.
             __registry.Enum<Frontend.CeresCinematics.CeresExplosionSpawnerCue>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionSpawnerCue", []), false);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad":
         {
             __registry.Enum<Frontend.Ending.Artwork.EndingColourLoad>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad", []), false);
             return true;
         }
          case "SuperMetroid.Core.Frontend.FileSelect.FileCopyRoute":
         {
             __registry.Enum<Frontend.FileSelect.FileCopyRoute>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileCopyRoute", []), false);
             return true;
         }
          case "SuperMetroid.Core.Frontend.GameOver.GameOverMenuPhase":
         {
             __registry.Enum<Frontend.GameOver.GameOverMenuPhase>(new StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverMenuPhase", []), false);
             return true;
         }
          case "SuperMetroid.Core.Samus.Poses.SpinPoseStart":
         {
             __registry.Enum<Samus.Poses.SpinPoseStart>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SpinPoseStart", []), false);
             return true;
         }
        // Reached by any name without a label above, including null and names whose only
        // difference is letter case.
        default:
            // False means this method made no registry call for the name, so nothing was
            // registered here.
            return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn61 over its own fixed set of names: true after registering a
    /// listed type, and false with no registry call otherwise. A name has to reach the method whose
    /// switch lists it. For example, "SuperMetroid.Core.Audio.MusicQueueDelay" passed to
    /// DeclaredIn61 returns false, even though this method registers that type.
    /// </summary>
    private static bool DeclaredIn62(string name, IStateGraphRegistry __registry)
    {
        // The registry is touched only inside the matched case. A name that fails to match costs
        // only the string comparison and has no side effects.
        switch (name)
        {
          // Every case from here down to the Draygon projectile cue forwards the registry to the
          // type's own __StateRegister and returns true.
          case "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorLookDefinitions":
         {
             Areas.Ceres.CeresElevatorDoorLookDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Audio.MusicQueueDelay":
         {
             Audio.MusicQueueDelay.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Botwoon.BotwoonNavigation":
         {
             Bosses.Botwoon.BotwoonNavigation.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Crocomire.CrocomireCorpseCollisionDefinitions":
         {
             Bosses.Crocomire.CrocomireCorpseCollisionDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeMotionDefinitions":
         {
             Bosses.Crocomire.CrocomireSpikeMotionDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Draygon.Artwork.DraygonBodyLayerFrameDefinitions":
         {
             Bosses.Draygon.Artwork.DraygonBodyLayerFrameDefinitions.__StateRegister(__registry);
             return true;
         }
          // Entity and object types use the same single-call form as the definition tables around
          // them. Any difference in what they record lies in their own __StateRegister.
          case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonObject":
         {
             Bosses.Draygon.DraygonCannonObject.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisStep":
         {
             Bosses.MotherBrain.BabyMetroidAxisStep.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassBurst":
         {
             Bosses.MotherBrain.MotherBrainGlassBurst.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Phantoon.PhantoonOrbitingFlameState":
         {
             Bosses.Phantoon.PhantoonOrbitingFlameState.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Ridley.RidleyBody":
         {
             Bosses.Ridley.RidleyBody.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Ridley.RidleyBodyContact":
         {
             Bosses.Ridley.RidleyBodyContact.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkPicture":
         {
             Bosses.Ridley.RidleyTailLinkPicture.__StateRegister(__registry);
             return true;
         }
          // A Compatibility type in this method is handled the same way as in DeclaredIn61. Which
          // method lists a name decides only where the lookup succeeds, not how the type is
          // registered.
          case "SuperMetroid.Core.Compatibility.CrocomireSpeedGain":
         {
             Compatibility.CrocomireSpeedGain.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Compatibility.EnemyRandomRolls":
         {
             Compatibility.EnemyRandomRolls.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Compatibility.SoundRequestCheckTimer":
         {
             Compatibility.SoundRequestCheckTimer.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Alcoon.AlcoonCue":
         {
             Enemies.Alcoon.AlcoonCue.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Animals.EtecoonEntity":
         {
             Enemies.Animals.EtecoonEntity.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Elevator.ElevatorEnemyState":
         {
             Enemies.Elevator.ElevatorEnemyState.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Hoppers.HopperSurfaces":
         {
             Enemies.Hoppers.HopperSurfaces.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsBody":
         {
             Enemies.KiHunters.KiHunterWingsBody.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugSpawnSettings":
         {
             Enemies.PipeBugs.YellowPipeBugSpawnSettings.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileCue":
         {
             Enemies.Projectiles.DownwardGateProjectileCue.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Skree.SkreeEnemyState":
         {
             Enemies.Skree.SkreeEnemyState.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Sparks.SparkMovementDefinition":
         {
             Enemies.Sparks.SparkMovementDefinition.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLedgeWatch":
         {
             Enemies.WorkRobots.WorkRobotLedgeWatch.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Yard.YardDirectionDefinitions":
         {
             Enemies.Yard.YardDirectionDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.EnemyStateFlagExtensions":
         {
             Enemies.EnemyStateFlagExtensions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Ending.EndingActorDefinitions":
         {
             Frontend.Ending.EndingActorDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece":
         {
             Frontend.Intro.IntroEggShellPiece.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Map.MapFrameOpening":
         {
             Frontend.Map.MapFrameOpening.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Options.GameOptionsSpecialRowKeys":
         {
             Frontend.Options.GameOptionsSpecialRowKeys.__StateRegister(__registry);
             return true;
         }
          // A type directly under Frontend, without a further namespace segment, still needs its
          // full dotted name in the label, here
          // "SuperMetroid.Core.Frontend.SelectedGameplayOptions".
          case "SuperMetroid.Core.Frontend.SelectedGameplayOptions":
         {
             Frontend.SelectedGameplayOptions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Map.AreaMapVisibility":
         {
             Map.AreaMapVisibility.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Progression.GameClockReading":
         {
             Progression.GameClockReading.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rendering.PicturedPlaneLayer":
         {
             Rendering.PicturedPlaneLayer.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.Artwork.RoomBlockAppearances":
         {
             Rooms.Artwork.RoomBlockAppearances.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.Doors.DoorPassage":
         {
             Rooms.Doors.DoorPassage.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleCapacityDefinitions":
         {
             Rooms.RoomObjects.CollectibleCapacityDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Abilities.SamusCrystalFlashState":
         {
             Samus.Abilities.SamusCrystalFlashState.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Death.SamusDeathShade":
         {
             Samus.Death.SamusDeathShade.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Poses.SamusAnimationSegment":
         {
             Samus.Poses.SamusAnimationSegment.__StateRegister(__registry);
             return true;
         }
          // The last __StateRegister case in this method. The remaining cases are enums registered
          // through Enum<T>.
          case "SuperMetroid.Core.World.RoomStates.RoomSetupComposition":
         {
             World.RoomStates.RoomSetupComposition.__StateRegister(__registry);
             return true;
         }
          // From here to default, each case registers an enum directly, in the same way as the
          // enum cases at the end of DeclaredIn61.
          case "SuperMetroid.Core.Bosses.Draygon.DraygonProjectileCue":
         {
             // Each enum case builds a new StateGraphName from the literal full name and an empty
             // collection, then passes false. The text matches the case label because these enums
             // are not nested in another type.
             __registry.Enum<Bosses.Draygon.DraygonProjectileCue>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonProjectileCue", []), false);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Ridley.RidleyAttackSituation":
         {
             __registry.Enum<Bosses.Ridley.RidleyAttackSituation>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyAttackSituation", []), false);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Alcoon.AlcoonWalk":
         {
             __registry.Enum<Enemies.Alcoon.AlcoonWalk>(new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonWalk", []), false);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Animals.DachoraRole":
         {
             __registry.Enum<Enemies.Animals.DachoraRole>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraRole", []), false);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Boyon.BoyonPhase":
         {
             __registry.Enum<Enemies.Boyon.BoyonPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Boyon.BoyonPhase", []), false);
             return true;
         }
          case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperSegment":
         {
             __registry.Enum<Enemies.LavaJumpers.NorfairLavaJumperSegment>(new StateGraphName("SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperSegment", []), false);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment":
         {
             __registry.Enum<Enemies.Shaktool.ShaktoolSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment", []), false);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePhase":
         {
             __registry.Enum<Rooms.RoomObjects.DownwardGatePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePhase", []), false);
             return true;
         }
          // A pose-related enum follows the same path as the others: one Enum<T> call with its
          // literal name, then true.
          case "SuperMetroid.Core.Samus.Poses.SamusAnimationName":
         {
             __registry.Enum<Samus.Poses.SamusAnimationName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationName", []), false);
             return true;
         }
        // Any name not listed in this method, including null, ends here.
        default:
            // No registry call has been made when this returns false.
            return false;
        }
    }
    /// <summary>
    /// Same contract again, for a third set of names. The three methods share one signature, so one
    /// name and registry can be tried against each in turn until one returns true. Each name in
    /// these switches is recognised by only the method that lists it.
    /// </summary>
    private static bool DeclaredIn63(string name, IStateGraphRegistry __registry)
    {
        // Matching is exact and ordinal, as in the other two methods. A name that differs in case
        // or has extra characters reaches default.
        switch (name)
        {
          // Snapshot and clip-entry types are handled like any other type. This method does not
          // inspect their members; it only calls their __StateRegister.
          case "SuperMetroid.Core.Areas.Ceres.CeresHazeRenderSnapshot":
         {
             Areas.Ceres.CeresHazeRenderSnapshot.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Audio.SoundEffectSetClipEntry":
         {
             Audio.SoundEffectSetClipEntry.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyAnimationSegment":
         {
             Bosses.Botwoon.BotwoonBodyAnimationSegment.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Draygon.DraygonArenaDefinitions":
         {
             Bosses.Draygon.DraygonArenaDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Kraid.KraidDeathDependencies":
         {
             Bosses.Kraid.KraidDeathDependencies.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.Kraid.KraidLimbEntity":
         {
             Bosses.Kraid.KraidLimbEntity.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFlightDefinitions":
         {
             Bosses.MotherBrain.BabyMetroidFlightDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidPulses":
         {
             Bosses.MotherBrain.BabyMetroidPulses.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEntity":
         {
             Bosses.MotherBrain.MotherBrainEntity.__StateRegister(__registry);
             return true;
         }
          // Like the escape-passage case in DeclaredIn61, this case registers the outer type and
          // then the enum nested inside it.
          case "SuperMetroid.Core.Bosses.Ridley.RidleySamusInteractionDefinitions":
         {
             Bosses.Ridley.RidleySamusInteractionDefinitions.__StateRegister(__registry);
             // GrabPolicy is named with '+' after its containing type and registered after the
             // outer type's __StateRegister returns. No other label in these switches reaches
             // GrabPolicy, so removing this case drops both registrations.
             __registry.Enum<Bosses.Ridley.RidleySamusInteractionDefinitions.GrabPolicy>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleySamusInteractionDefinitions+GrabPolicy", []), false);
             return true;
         }
          // A type directly under Bosses, with no boss-specific namespace, is listed and
          // registered the same way as the nested ones.
          case "SuperMetroid.Core.Bosses.BossPresentation":
         {
             Bosses.BossPresentation.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Compatibility.EnemyMovePastRoom":
         {
             Compatibility.EnemyMovePastRoom.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Compatibility.RandomAngle":
         {
             Compatibility.RandomAngle.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationDefinition":
         {
             Enemies.Crawlers.CrawlerAnimationDefinition.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Dragon.DragonTimingDefinitions":
         {
             Enemies.Dragon.DragonTimingDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolBehavior":
         {
             Enemies.Shaktool.ShaktoolBehavior.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Enemies.EnemyPartOffers":
         {
             Enemies.EnemyPartOffers.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Escape.EscapeTimerPhaseDefinitions":
         {
             Escape.EscapeTimerPhaseDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Ending.EndingRewardGesture":
         {
             Frontend.Ending.EndingRewardGesture.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.FileSelect.FileSelectItemRows":
         {
             Frontend.FileSelect.FileSelectItemRows.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Map.MapSaveMarkers":
         {
             Frontend.Map.MapSaveMarkers.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Fx.ColourEffectDefinition":
         {
             Fx.ColourEffectDefinition.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Fx.RoomFxOverlayState":
         {
             Fx.RoomFxOverlayState.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Hud.MinimapHiddenCell":
         {
             Hud.MinimapHiddenCell.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rendering.ScreenWindow":
         {
             Rendering.ScreenWindow.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rendering.SkyBandScrolls":
         {
             Rendering.SkyBandScrolls.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Rooms.RoomObjects.WatchedMetroidRoom":
         {
             Rooms.RoomObjects.WatchedMetroidRoom.__StateRegister(__registry);
             return true;
         }
          // Runtime and World types use the same single __StateRegister call. Whatever they
          // register, including any dependencies between them, is handled inside those methods.
          case "SuperMetroid.Core.Runtime.GameplayFrameContext":
         {
             Runtime.GameplayFrameContext.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Abilities.ShinesparkEchoDefinitions":
         {
             Samus.Abilities.ShinesparkEchoDefinitions.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Grapple.GrappleSwingDirection":
         {
             Samus.Grapple.GrappleSwingDirection.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Projectiles.ChainsawFuse":
         {
             Samus.Projectiles.ChainsawFuse.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.Projectiles.ProjectileEarthquakes":
         {
             Samus.Projectiles.ProjectileEarthquakes.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.Samus.SamusMovementHandOver":
         {
             Samus.SamusMovementHandOver.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.World.RoomStates.LoadedRoomAssets":
         {
             World.RoomStates.LoadedRoomAssets.__StateRegister(__registry);
             return true;
         }
          // Loader and draw-list types are matched only by their exact full name, like every other
          // case.
          case "SuperMetroid.Core.World.EnemyDrawList":
         {
             World.EnemyDrawList.__StateRegister(__registry);
             return true;
         }
          case "SuperMetroid.Core.World.RoomObjectPopulationLoader":
         {
             World.RoomObjectPopulationLoader.__StateRegister(__registry);
             return true;
         }
          // The remaining cases are enums, registered directly through Enum<T> because they have
          // no __StateRegister call here.
          case "SuperMetroid.Core.Enemies.Bull.BullAction":
         {
             // The StateGraphName text equals the case label for these top-level enums. The empty
             // collection and the trailing false match every other Enum<T> call in these methods.
             __registry.Enum<Enemies.Bull.BullAction>(new StateGraphName("SuperMetroid.Core.Enemies.Bull.BullAction", []), false);
             return true;
         }
          case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCueKind":
         {
             __registry.Enum<Enemies.WorkRobots.WorkRobotCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCueKind", []), false);
             return true;
         }
          case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade":
         {
             __registry.Enum<Frontend.Ending.Artwork.EndingFade>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade", []), false);
             return true;
         }
          // The last enum case. Adding a new one means adding a label with the exact full name and
          // a matching Enum<T> call before default.
          case "SuperMetroid.Core.Samus.Projectiles.BombJumpOverlapPublication":
         {
             __registry.Enum<Samus.Projectiles.BombJumpOverlapPublication>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.BombJumpOverlapPublication", []), false);
             return true;
         }
        // Any name outside this method's labels, including null, falls through to here.
        default:
            // False reports that nothing was registered for the name by this method. Any further
            // lookup is left to the caller.
            return false;
        }
    }
}
