/*
 * Maps a full type name to the step that registers that type on an IStateGraphRegistry, with the
 * names split across two lookup methods that each own a fixed, separate set. A matching name
 * causes one registration step and yields true. A name that matches nothing registers nothing and
 * yields false, so the boolean tells a caller whether this method owned the name. Most types
 * register themselves through their own static __StateRegister. The rest are handed straight to
 * the registry's generic Enum call. The registry argument is the only state touched; neither
 * method keeps any of its own.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Matches name using C# string switch semantics, which are exact and case-sensitive. So
    /// "superMetroid.Core.Spatial.Trigonometry", or a correct name with a trailing space, falls
    /// through to default. A null name matches no constant label, also reaches default and returns
    /// false without touching the registry. Every matching branch performs one registration step
    /// and returns at once, so a single call never registers more than one type.
    /// </summary>
    private static bool DeclaredIn4(string name, IStateGraphRegistry __registry)
    {
        // C# rejects duplicate labels within one switch, so each label is a distinct constant and
        // the order of the cases has no effect on which branch runs. Self-registering types come
        // first and Enum registrations last purely by layout.
        switch (name)
        {
            // For a self-registering type the method only delegates: the type's own static
            // __StateRegister receives the same registry instance and decides what to add. For
            // example, "SuperMetroid.Core.Areas.Ceres.CeresSteamAnimations" reaches this branch,
            // hands __registry to CeresSteamAnimations and then returns true.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamAnimations":
                // The global:: qualifier resolves the type path from the root namespace. The call
                // therefore binds to this exact type even though the file sits inside
                // SuperMetroid.Core, where a nested identifier named SuperMetroid could otherwise
                // shadow the outer one.
                global::SuperMetroid.Core.Areas.Ceres.CeresSteamAnimations.__StateRegister(__registry);
                // True is returned once the call finishes, without inspecting anything from
                // __StateRegister. If that call throws, the exception leaves this method and no
                // value is returned.
                return true;
            // The label text and the global:: path in each branch name the same type. If a type
            // moves to another namespace, both must change together; otherwise the label would no
            // longer match the name callers pass in.
            case "SuperMetroid.Core.Areas.Tourian.TourianAccessObjectDrawDefinitions":
                global::SuperMetroid.Core.Areas.Tourian.TourianAccessObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileState":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetitePulse":
                global::SuperMetroid.Core.Bosses.MotherBrain.ZebetitePulse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.RidleyTailWhipOrder":
                global::SuperMetroid.Core.Compatibility.RidleyTailWhipOrder.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SolidContactPlaceCombination":
                global::SuperMetroid.Core.Compatibility.SolidContactPlaceCombination.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.XrayRefusedAsDrained":
                global::SuperMetroid.Core.Compatibility.XrayRefusedAsDrained.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyPlacement":
                global::SuperMetroid.Core.Enemies.BossBodies.BossBodyPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacEntity":
                global::SuperMetroid.Core.Enemies.Cacatac.CacatacEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustAnimations":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseDustDefinitions":
                global::SuperMetroid.Core.Enemies.Corpses.CorpseDustDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.NamiheEntity":
                global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumEnemyState":
                global::SuperMetroid.Core.Enemies.MaridiaSnails.OumEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidBehaviorDefinitions":
                global::SuperMetroid.Core.Enemies.Metroids.MetroidBehaviorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypLaunches":
                global::SuperMetroid.Core.Enemies.Polyp.PolypLaunches.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBalloonSpawnSettings":
                global::SuperMetroid.Core.Enemies.Powamp.PowampBalloonSpawnSettings.__StateRegister(__registry);
                return true;
            // Labels carry each type's exact namespace, which is why this one sits directly under
            // Enemies and not in a sub-namespace. A name with an extra or missing segment gets
            // false.
            case "SuperMetroid.Core.Enemies.EnemyView":
                global::SuperMetroid.Core.Enemies.EnemyView.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinitions":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll":
                global::SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationPageDefinitions":
                global::SuperMetroid.Core.Frontend.Intro.IntroNarrationPageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.PhaseGameplay":
                global::SuperMetroid.Core.Frontend.PhaseGameplay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.FirefleaDarkness":
                global::SuperMetroid.Core.Fx.FirefleaDarkness.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.SpritesLayer":
                global::SuperMetroid.Core.Rendering.SpritesLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.WindowShape":
                global::SuperMetroid.Core.Rendering.WindowShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.DoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup":
                global::SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw":
                global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjectDraws":
                global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObjectDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.InstalledProjectileFrameBindings":
                global::SuperMetroid.Core.Samus.Artwork.InstalledProjectileFrameBindings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleConnection":
                global::SuperMetroid.Core.Samus.Grapple.GrappleConnection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusReserveAutoRecoveryState":
                global::SuperMetroid.Core.Samus.SamusReserveAutoRecoveryState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.FineUnitComponent":
                global::SuperMetroid.Core.Spatial.FineUnitComponent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.MapScreenConversions":
                global::SuperMetroid.Core.Spatial.MapScreenConversions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.Trigonometry":
                global::SuperMetroid.Core.Spatial.Trigonometry.__StateRegister(__registry);
                return true;
            // This is the last delegating branch. After it the cases switch to direct Enum<T>
            // registration. C# would accept either group in any position, so the split is only a
            // convention for readers.
            case "SuperMetroid.Core.World.RoomEnemyRuntimeServices":
                global::SuperMetroid.Core.World.RoomEnemyRuntimeServices.__StateRegister(__registry);
                return true;
            // Types in this group are not asked to register themselves. The lookup calls the
            // registry's generic Enum<T> directly, with the closed type as T, a StateGraphName and
            // a false flag.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonPhase":
                // The string given to StateGraphName is the case label word for word, so the
                // registry records the type under the same text used to look it up. For example,
                // "SuperMetroid.Core.Bosses.Draygon.DraygonCannonPhase" matches here and is
                // registered under that identical name.
                __registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonCannonPhase"), false);
                // Returns true as soon as Enum<T> returns, which is the same contract as the
                // delegating branches above.
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointExposure":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointExposure>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointExposure"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBodyMotion":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoBodyMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBodyMotion"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeDachoraSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Animals.EscapeDachoraSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeDachoraSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSceneCue":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingSceneCue>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingSceneCue"), false);
                return true;
            case "SuperMetroid.Core.Map.MapCellEdge":
                __registry.Enum<global::SuperMetroid.Core.Map.MapCellEdge>(new StateGraphName("SuperMetroid.Core.Map.MapCellEdge"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorWait":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.GreyDoorWait>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorWait"), false);
                return true;
            // A new case needs its label, its registration call and its own return. C# forbids
            // falling through from one non-empty case to the next, so leaving out the return is a
            // compile error, not a silent merge with the following branch.
            case "SuperMetroid.Core.Spatial.HorizontalDirection":
                __registry.Enum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
                return true;
            // Reached for null and for any name not listed above, including every name that
            // DeclaredIn5 handles. Nothing is registered, and false tells the caller that this
            // method does not own the name.
            default:
                return false;
        }
    }

    /// <summary>
    /// Keeps the same contract as DeclaredIn4 over a separate set of names. No label here repeats
    /// one from DeclaredIn4, so for any name at most one of the two methods returns true and
    /// performs a registration.
    /// </summary>
    private static bool DeclaredIn5(string name, IStateGraphRegistry __registry)
    {
        // Branches again take two shapes: delegation to the type's __StateRegister, or direct
        // Enum<T> registration. Each branch returns immediately, so no case falls through into
        // another.
        switch (name)
        {
            // As in DeclaredIn4, the delegating branch passes this method's own __registry
            // argument through unchanged. Whatever DraygonSwoops records ends up in the same
            // registry the caller supplied.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonSwoops":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonSwoops.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonTailEntity":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonTailEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHealthThresholdDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.KraidHealthThresholdDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallChange":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseDustRequest":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseDustRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectAnimation":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyEntityFactory":
                global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyEntityFactory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyBreakupPieceEntity":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyBreakupPieceEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkBehavior":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoEntity":
                global::SuperMetroid.Core.Bosses.Torizo.BombTorizoEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.LiquidWaveAndStatueDescentOrder":
                global::SuperMetroid.Core.Compatibility.LiquidWaveAndStatueDescentOrder.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections":
                global::SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballLaunch":
                global::SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballLaunch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraEchoTrail":
                global::SuperMetroid.Core.Enemies.Animals.DachoraEchoTrail.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture":
                global::SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotEntity":
                global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Zoa.ZoaAnimationChoices":
                global::SuperMetroid.Core.Enemies.Zoa.ZoaAnimationChoices.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPresentation":
                global::SuperMetroid.Core.Enemies.EnemyPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemySoundEffectDefinitions":
                global::SuperMetroid.Core.Enemies.EnemySoundEffectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightRenderDefinitions":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightRenderDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapSpriteColourings":
                global::SuperMetroid.Core.Frontend.Map.MapSpriteColourings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Options.GameOptionsMenuState":
                global::SuperMetroid.Core.Frontend.Options.GameOptionsMenuState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectFramesOnOwners":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectFramesOnOwners.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.GameplayRenderSnapshot":
                global::SuperMetroid.Core.Gameplay.GameplayRenderSnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver":
                global::SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImageResolver.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions":
                global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.PermanentCollectibleObject":
                global::SuperMetroid.Core.Rooms.RoomObjects.PermanentCollectibleObject.__StateRegister(__registry);
                return true;
            // The shape of a branch follows how the type is registered, not what its name
            // suggests. CrystalFlashPhase is handed the registry through __StateRegister, while
            // KraidFightPhase further down goes through Enum<T>.
            case "SuperMetroid.Core.Samus.Abilities.CrystalFlashPhase":
                global::SuperMetroid.Core.Samus.Abilities.CrystalFlashPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileStartingDamage":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileStartingDamage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.HudItems":
                global::SuperMetroid.Core.Samus.HudItems.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectFamilySetups":
                global::SuperMetroid.Core.World.RoomObjectFamilySetups.__StateRegister(__registry);
                return true;
            // Enum registrations for this method start here. Each one builds its StateGraphName
            // from the matched label, so the recorded name and the lookup key stay the same text.
            case "SuperMetroid.Core.Bosses.Kraid.KraidFightPhase":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidFightPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidFightPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightStage":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightStage>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightStage"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.EscapeEtecoonSegment"), false);
                return true;
            // This is the only Enum<T> registration in either method that passes true as the final
            // argument; every other enum branch passes false. What the flag changes is decided
            // inside the registry. Flipping it affects how this one type is recorded, not whether
            // the name matches here.
            case "SuperMetroid.Core.Enemies.EnemyAiStates":
                __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyAiStates>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyAiStates"), true);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Kzan.KzanAction>(new StateGraphName("SuperMetroid.Core.Enemies.Kzan.KzanAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.PipeBugSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.PipeBugSegment>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.PipeBugSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSegment>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapStationKind":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Map.MapStationKind>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapStationKind"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseButtonLabel":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseButtonLabel>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabel"), false);
                return true;
            case "SuperMetroid.Core.Input.ControllerAction":
                __registry.Enum<global::SuperMetroid.Core.Input.ControllerAction>(new StateGraphName("SuperMetroid.Core.Input.ControllerAction"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint"), false);
                return true;
            // This is the last case before default. A type added to this method must not reuse any
            // label from either method. A repeat within one switch fails to compile, and a repeat
            // across the two methods would let both return true for the same name.
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement"), false);
                return true;
            // Any name not owned here ends up in this branch: names from DeclaredIn4, null, or
            // text that differs by even one character. The registry is left untouched.
            default:
                return false;
        }
    }
}
