/*
 * Maps a fully qualified type name to that type's registration in the state graph. Each of the two
 * methods switches on the name string, and on a match it either lets the type register itself
 * through its static __StateRegister hook or registers it directly through
 * IStateGraphRegistry.Enum. Both methods return true when they recognised and handled the name and
 * false otherwise. Neither method keeps any state of its own: the registry passed in is the only
 * thing touched, and each call performs at most one registration.
 */
namespace SuperMetroid.Core;

/// <summary>
/// Source-generated declaration aggregation.
/// </summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one type name among a fixed set of 37 names: 27 that use a type hook, followed by
    /// 10 that go through the registry's Enum call. If the name is found, the method registers that
    /// type with the given registry and returns true. Matching compares the whole string,
    /// case-sensitively, so a short name such as "DraygonGoop" or a name with different casing
    /// reaches the default branch. That returns false without touching the registry. The registry
    /// argument is passed straight to the registration call and is not checked here.
    /// </summary>
    private static bool DeclaredIn37(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares each case label by ordinal equality. A null name
        // matches no label and reaches default, so null yields false rather than an exception.
        // Labels must be unique within one switch, so each name can appear at most once, and the
        // order of the labels has no effect on which one matches.
        switch (name)
        {
            // Entries in this group delegate to the type's own static __StateRegister method,
            // which receives the same registry instance; what that method adds to the graph is up
            // to the type. The global:: prefix resolves the type from the root namespace, so a
            // namespace or type called SuperMetroid declared inside SuperMetroid.Core cannot
            // capture the lookup.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorDepartureDefinitions":
                // Returning right after the single call ties one name to one registration, because
                // C# does not let a case fall through to the next one.
                global::SuperMetroid.Core.Areas.Ceres.CeresElevatorDepartureDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamReactions":
                global::SuperMetroid.Core.Areas.Ceres.CeresSteamReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Escape.EscapeExplosionsBehavior":
                global::SuperMetroid.Core.Areas.Escape.EscapeExplosionsBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCue":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.DelayedMusicRequest":
                global::SuperMetroid.Core.Audio.DelayedMusicRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHealthBandDefinitions":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHealthBandDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonGoop":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonGoop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidLintInitializationDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.KraidLintInitializationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailLedge":
                global::SuperMetroid.Core.Bosses.Kraid.KraidNailLedge.__StateRegister(__registry);
                return true;
            // The case string is the full namespace plus type name exactly as written after
            // global::, for example "SuperMetroid.Core.Compatibility.MetroidRecoilOrigin". If a
            // type moves to another namespace, the label and the call must change together, or the
            // new name will reach default and return false.
            case "SuperMetroid.Core.Compatibility.MetroidRecoilOrigin":
                global::SuperMetroid.Core.Compatibility.MetroidRecoilOrigin.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraAnimations":
                global::SuperMetroid.Core.Enemies.Animals.DachoraAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountState":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountState.__StateRegister(__registry);
                return true;
            // This type sits directly in the Enemies namespace, so its label has one fewer segment
            // than the entries around it, and a lookup must use that exact depth.
            case "SuperMetroid.Core.Enemies.ClockedEnemyAiFrame":
                global::SuperMetroid.Core.Enemies.ClockedEnemyAiFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.EscapeExplosionSite":
                global::SuperMetroid.Core.Escape.EscapeExplosionSite.__StateRegister(__registry);
                return true;
            // Converter types and definition tables go through the same __StateRegister hook as
            // behaviour types; the switch treats every entry in this group alike, whatever kind of
            // type it names.
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRoleJsonConverter":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRoleJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingMotionDefinitions":
                global::SuperMetroid.Core.Frontend.Ending.EndingMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomLiquidSurfaceLine":
                global::SuperMetroid.Core.Fx.RoomLiquidSurfaceLine.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.LibraryImageBackground":
                global::SuperMetroid.Core.Gameplay.LibraryImageBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePlacement":
                global::SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterAnimations":
                global::SuperMetroid.Core.Rooms.RoomObjects.SamusEaterAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.DoorFadeStage":
                global::SuperMetroid.Core.Runtime.DoorFadeStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.KnockbackLaunch":
                global::SuperMetroid.Core.Samus.Movement.KnockbackLaunch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.RoomTerrain":
                global::SuperMetroid.Core.Samus.Movement.RoomTerrain.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusSolidEnemyCollision":
                global::SuperMetroid.Core.Samus.Movement.SamusSolidEnemyCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileImpactAudio":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileImpactAudio.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionJsonConverter":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionJsonConverter.__StateRegister(__registry);
                return true;
            // Each hook call is a static call bound at compile time, so a listed type without an
            // accessible static __StateRegister taking the registry stops this file from compiling
            // rather than failing when the name is looked up.
            case "SuperMetroid.Core.World.RoomObjectRuntimeServices":
                global::SuperMetroid.Core.World.RoomObjectRuntimeServices.__StateRegister(__registry);
                return true;
            // Entries from here to default register through the registry's Enum<T> method, with
            // the type as the generic argument, instead of through a __StateRegister hook on the
            // type.
            case "SuperMetroid.Core.Assets.EncounterArtwork":
                // The StateGraphName is built from the same string as the case label plus an empty
                // Type array, so the registered name carries no type arguments. Array.Empty
                // returns a shared empty instance rather than allocating a new array for each
                // call. The trailing false is passed unchanged by every entry of this kind in both
                // methods.
                __registry.Enum<global::SuperMetroid.Core.Assets.EncounterArtwork>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Assets.EncounterArtwork", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Audio.RoomSound":
                __registry.Enum<global::SuperMetroid.Core.Audio.RoomSound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.RoomSound", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectilePose":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectilePose>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectilePose", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadCue":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHeadCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHeadCue", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFireballMotion":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyFireballMotion>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFireballMotion", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Earthquakes.EarthquakeStrength":
                __registry.Enum<global::SuperMetroid.Core.Earthquakes.EarthquakeStrength>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeStrength", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingPostCreditsPanel":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingPostCreditsPanel>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingPostCreditsPanel", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectBorder":
                __registry.Enum<global::SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectBorder>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectBorder", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Samus.Death.SamusDeathExplosionSegment":
                __registry.Enum<global::SuperMetroid.Core.Samus.Death.SamusDeathExplosionSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Death.SamusDeathExplosionSegment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // The string given to StateGraphName and the generic argument must name the same type.
            // The compiler checks the generic argument, but nothing here checks that the string
            // agrees with it.
            case "SuperMetroid.Core.Samus.Poses.SamusPostureTransitionAdmission":
                __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPostureTransitionAdmission>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPostureTransitionAdmission", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // Any name not listed above, null included, ends here. The registry is left untouched,
            // and false tells the caller that this method did not handle the name.
            default:
                return false;
        }
    }

    /// <summary>
    /// Works exactly like DeclaredIn37 over a different set of 58 names: an exact match registers
    /// the named type and returns true, and any other name returns false with no registration. None
    /// of the names listed here also appears in DeclaredIn37, so calling both methods with the same
    /// name registers it at most once.
    /// </summary>
    private static bool DeclaredIn38(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Uses the same ordinal matching and the same null handling as the switch in DeclaredIn37;
        // only the labels differ.
        switch (name)
        {
            // Here 45 entries use the type's own __StateRegister hook, followed by 13 entries that
            // go through the registry's Enum call. The split only groups the entries, because the
            // switch picks the matching label wherever it sits.
            case "SuperMetroid.Core.Areas.Ceres.CeresEscapeObjects":
                global::SuperMetroid.Core.Areas.Ceres.CeresEscapeObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueSequenceDefinitions":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueSequenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonEyeEntity":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonEyeEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonGrab":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonGrab.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectileAnimation":
                global::SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidPartState":
                global::SuperMetroid.Core.Bosses.Kraid.KraidPartState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShardDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShardDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeState":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeState.__StateRegister(__registry);
                return true;
            // The label follows the type's actual namespace, so CeresEscape matches only under
            // SuperMetroid.Core.Bosses.Ridley. Looking it up under any other namespace, such as
            // Areas.Ceres, returns false.
            case "SuperMetroid.Core.Bosses.Ridley.CeresEscape":
                global::SuperMetroid.Core.Bosses.Ridley.CeresEscape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyExplosionFragmentState":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionFragmentState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyProjectiles":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyProjectiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CameraPastRoomEdge":
                global::SuperMetroid.Core.Compatibility.CameraPastRoomEdge.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.MessageBoxFrameAudio":
                global::SuperMetroid.Core.Compatibility.MessageBoxFrameAudio.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.PhantoonSolidifyingCentre":
                global::SuperMetroid.Core.Compatibility.PhantoonSolidifyingCentre.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SoundClockTiming":
                global::SuperMetroid.Core.Compatibility.SoundClockTiming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseReactions":
                global::SuperMetroid.Core.Enemies.Corpses.CorpseReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitAnimations":
                global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.TurtleReactions":
                global::SuperMetroid.Core.Enemies.MamaTurtles.TurtleReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidBehavior":
                global::SuperMetroid.Core.Enemies.Metroids.MetroidBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformKindDefinitions":
                global::SuperMetroid.Core.Enemies.Platforms.PlatformKindDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.DownwardGateBehavior":
                global::SuperMetroid.Core.Enemies.Projectiles.DownwardGateBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileAnimation":
                global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityDefinitions":
                global::SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.Artwork.WorkRobotShades":
                global::SuperMetroid.Core.Enemies.WorkRobots.Artwork.WorkRobotShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawAttackGeometry":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAttackGeometry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActor":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapSpriteDefinitions":
                global::SuperMetroid.Core.Frontend.Map.MapSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabels":
                global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabels.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.PauseGameSequence":
                global::SuperMetroid.Core.Frontend.PauseGameSequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.LiquidEffectOverlay":
                global::SuperMetroid.Core.Fx.LiquidEffectOverlay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.BossLineScrolls":
                global::SuperMetroid.Core.Rendering.BossLineScrolls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.EyeWindowRenderDefinitions":
                global::SuperMetroid.Core.Rendering.EyeWindowRenderDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorContact":
                global::SuperMetroid.Core.Rooms.Doors.DoorContact.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorObject":
                global::SuperMetroid.Core.Rooms.Doors.GreyDoorObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.GreyDoorObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest":
                global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectGrappleBlockDrawDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectGrappleBlockDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleSlowScrollDefinitions":
                global::SuperMetroid.Core.Samus.Grapple.GrappleSlowScrollDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusPoseMovement":
                global::SuperMetroid.Core.Samus.Movement.SamusPoseMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSparkleAnimations":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSparkleAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusComboMechanics":
                global::SuperMetroid.Core.Samus.Projectiles.SamusComboMechanics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomSetupBehavior":
                global::SuperMetroid.Core.World.RoomStates.RoomSetupBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.SelectedRoom":
                global::SuperMetroid.Core.World.RoomStates.SelectedRoom.__StateRegister(__registry);
                return true;
            // A type declared directly in SuperMetroid.Core still needs its full name in the
            // label; the bare string "UpdateCycle" would not match and would return false.
            case "SuperMetroid.Core.UpdateCycle":
                global::SuperMetroid.Core.UpdateCycle.__StateRegister(__registry);
                return true;
            // From here to default the entries again register through the registry's Enum<T> call
            // instead of a type hook. Each one uses a StateGraphName whose string repeats the case
            // label and whose type-argument array is empty.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorSegment":
                __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresDoorSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorSegment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2FightPhase":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2FightPhase>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase2FightPhase", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipBottomPiece":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipBottomPiece>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipBottomPiece", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchBehaviorState":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Owtch.OwtchBehaviorState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Owtch.OwtchBehaviorState", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // Matching compares the whole string, so this entry is found only under the namespace
            // segment Rios shown in the label, not under any other segment.
            case "SuperMetroid.Core.Enemies.Rios.GerutaAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaAction", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSegment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionText":
                __registry.Enum<global::SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionText>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionText", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment":
                __registry.Enum<global::SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameplayFadeTarget":
                __registry.Enum<global::SuperMetroid.Core.Frontend.GameplayFadeTarget>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.GameplayFadeTarget", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleOpeningMusic":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Title.TitleOpeningMusic>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Title.TitleOpeningMusic", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind":
                __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // Each entry of this kind repeats the type's name three times: in the case label, in
            // the generic argument and in the StateGraphName string. A mismatch between the label
            // and the argument still compiles, so the three must be kept in step by hand.
            case "SuperMetroid.Core.World.RoomStates.RoomTurningFloor":
                __registry.Enum<global::SuperMetroid.Core.World.RoomStates.RoomTurningFloor>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.World.RoomStates.RoomTurningFloor", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // False is the only signal for a name this switch does not list: no exception is
            // raised and the registry receives no call.
            default:
                return false;
        }
    }

}
