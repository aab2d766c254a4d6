/*
 * Maps a fully qualified type name to the call that registers that type with an
 * IStateGraphRegistry, across three private lookup methods that each cover their own set of names.
 * Each method switches on the name string. For most types it hands the registry to that type's own
 * static __StateRegister method. For the enum types it calls the registry's generic Enum method
 * with a StateGraphName built from the same name. A match returns true only after the registration
 * call finishes; any other name returns false without touching the registry. No name appears in
 * more than one of the three methods, so a given name gets true from at most one of them.
 */
namespace SuperMetroid.Core
{
	public static partial class GeneratedStateGraph
	{
		/// <summary>
		/// Handles 44 names: 38 that register through their type's own __StateRegister and 6 enums
		/// that register through __registry.Enum. The method keeps no record of what it has already
		/// registered, so calling it twice with the same name runs that registration twice. If a
		/// registration call throws, the exception propagates and no result is returned.
		/// </summary>
		private static bool DeclaredIn34(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			// A C# switch on a string compares the whole value ordinally and case-sensitively, and
			// a null name falls through to default. For example, "SuperMetroid.Core.Fx.RainWind"
			// reaches default here and returns false, because that name is only listed in
			// DeclaredIn35. "superMetroid.Core.Hud.HudCadenceDefinitions" also returns false,
			// because only its first letter differs in case from a listed name.
			switch (name)
			{
				// Each class case passes the registry straight to the type's own static
				// __StateRegister, so that type decides what it adds to the registry. The method
				// body only selects which type to call. The case label and the fully qualified
				// type on the same line must name the same type; otherwise a lookup by one name
				// registers a different type.
				case "SuperMetroid.Core.Areas.Tourian.TourianStatueEye": SuperMetroid.Core.Areas.Tourian.TourianStatueEye.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Audio.LoopingSoundEffectLayer": SuperMetroid.Core.Audio.LoopingSoundEffectLayer.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashAnimations": SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashAnimations.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubeState": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubeState.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCombat": SuperMetroid.Core.Bosses.Phantoon.PhantoonCombat.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayStep": SuperMetroid.Core.Bosses.Ridley.CeresRidleyGetawayStep.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.RidleyTailDefinitions": SuperMetroid.Core.Bosses.Ridley.RidleyTailDefinitions.__StateRegister(__registry); return true;
				// Every type is written with its full namespace, so the file needs no using
				// directives. Types with the same simple name in different namespaces also cannot
				// be confused here.
				case "SuperMetroid.Core.Earthquakes.EarthquakeShake": SuperMetroid.Core.Earthquakes.EarthquakeShake.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonDefinitions": SuperMetroid.Core.Enemies.Animals.EscapeEtecoonDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Beetom.BeetomCue": SuperMetroid.Core.Enemies.Beetom.BeetomCue.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Beetom.BeetomDecisions": SuperMetroid.Core.Enemies.Beetom.BeetomDecisions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Chozo.Artwork.ChozoAndTubeShades": SuperMetroid.Core.Enemies.Chozo.Artwork.ChozoAndTubeShades.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Chozo.ChozoCarryPoseDefinition": SuperMetroid.Core.Enemies.Chozo.ChozoCarryPoseDefinition.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.FuneNamihe.NamiheEnemyState": SuperMetroid.Core.Enemies.FuneNamihe.NamiheEnemyState.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Hoppers.HopperKindDefinitions": SuperMetroid.Core.Enemies.Hoppers.HopperKindDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperAnimations": SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperAnimations.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleOrientation": SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleOrientation.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugStagger": SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugStagger.__StateRegister(__registry); return true;
				// Some types sit directly in SuperMetroid.Core.Enemies rather than in a
				// sub-namespace, so their case label is shorter. The label still has to be the
				// complete namespace-qualified name, because the match is on the whole string.
				case "SuperMetroid.Core.Enemies.EnemyPlacedBySetup": SuperMetroid.Core.Enemies.EnemyPlacedBySetup.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.EnemyTerrain": SuperMetroid.Core.Enemies.EnemyTerrain.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.Intro.CinematicTextGlowDefinitions": SuperMetroid.Core.Frontend.Intro.CinematicTextGlowDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightFrame": SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightFrame.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.Menus.MenuMissileFrames": SuperMetroid.Core.Frontend.Menus.MenuMissileFrames.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.AttractDemoRoute": SuperMetroid.Core.Frontend.AttractDemoRoute.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.GamePhase": SuperMetroid.Core.Frontend.GamePhase.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Hud.HudCadenceDefinitions": SuperMetroid.Core.Hud.HudCadenceDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.Artwork.RoomAppearanceValues": SuperMetroid.Core.Rooms.Artwork.RoomAppearanceValues.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView": SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectProjectileRequest": SuperMetroid.Core.Rooms.RoomObjects.RoomObjectProjectileRequest.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Runtime.SharedGameStateCarryover": SuperMetroid.Core.Runtime.SharedGameStateCarryover.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonDefinitions": SuperMetroid.Core.Samus.Drawing.SamusArmCannonDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Movement.SamusCollisionContact": SuperMetroid.Core.Samus.Movement.SamusCollisionContact.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Movement.SamusLiquidParticleDefinitions": SuperMetroid.Core.Samus.Movement.SamusLiquidParticleDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Movement.SamusVerticalMotion": SuperMetroid.Core.Samus.Movement.SamusVerticalMotion.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Poses.SamusPoseCollisionDefinitions": SuperMetroid.Core.Samus.Poses.SamusPoseCollisionDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.ChargeFlarePictureKeys": SuperMetroid.Core.Samus.Projectiles.ChargeFlarePictureKeys.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.SamusHitBurstArtwork": SuperMetroid.Core.Samus.Projectiles.SamusHitBurstArtwork.__StateRegister(__registry); return true;
				// The compiler rejects duplicate constant case labels, so every name in this
				// switch leads to exactly one call. The order of the cases does not change which
				// call a name reaches.
				case "SuperMetroid.Core.Spatial.BackgroundPixels": SuperMetroid.Core.Spatial.BackgroundPixels.__StateRegister(__registry); return true;
				// Enum cases call __registry.Enum with the enum type as the generic argument. The
				// StateGraphName is built from the same string as the case label, an empty
				// System.Type array and the literal false. System.Array.Empty returns a shared
				// empty array, so no new array is allocated on each call. If the enum is renamed,
				// the case label, the generic argument and the string inside StateGraphName must
				// all change together.
				case "SuperMetroid.Core.Areas.Ceres.CeresDoorCueKind": __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresDoorCueKind>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorCueKind", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Animals.EtecoonSegment": __registry.Enum<SuperMetroid.Core.Enemies.Animals.EtecoonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.EtecoonSegment", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCueKind": __registry.Enum<SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCueKind", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Frontend.Ending.EndingRewardAnimation": __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingRewardAnimation", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Gameplay.SamusColourEffects": __registry.Enum<SuperMetroid.Core.Gameplay.SamusColourEffects>(new StateGraphName("SuperMetroid.Core.Gameplay.SamusColourEffects", System.Array.Empty<System.Type>()), false); return true;
				// This is the last enum case in this method. Like every other case, it returns
				// true right after its single registration call, so a matched name never reaches
				// default.
				case "SuperMetroid.Core.Spatial.FloorOverflowMode": __registry.Enum<SuperMetroid.Core.Spatial.FloorOverflowMode>(new StateGraphName("SuperMetroid.Core.Spatial.FloorOverflowMode", System.Array.Empty<System.Type>()), false); return true;
				// This is reached for any name not listed above, including null, the empty string,
				// names handled by DeclaredIn35 or DeclaredIn36, and near misses in spelling or
				// case. It returns false and makes no registry call.
				default: return false;
			}
		}

		/// <summary>
		/// Follows the same pattern as DeclaredIn34 for a different set of 46 names: 32 types with
		/// their own __StateRegister and 14 enums. None of these names is also listed in
		/// DeclaredIn34 or DeclaredIn36.
		/// </summary>
		private static bool DeclaredIn35(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			// Matching is exact and ordinal, as in DeclaredIn34. For example,
			// "SuperMetroid.Core.Fx.RainWind" reaches its enum case below, registers through
			// __registry.Enum and returns true. The same string passed to DeclaredIn36 would
			// return false.
			switch (name)
			{
				// Class cases again come before enum cases. This grouping has no effect on
				// matching, because every label is a distinct constant string.
				case "SuperMetroid.Core.Areas.Ceres.CeresElevatorRoomWallEntity": SuperMetroid.Core.Areas.Ceres.CeresElevatorRoomWallEntity.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeleton": SuperMetroid.Core.Bosses.Crocomire.CrocomireSkeleton.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Kraid.KraidArenaDefinitions": SuperMetroid.Core.Bosses.Kraid.KraidArenaDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneBehavior": SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneBehavior.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.MotherBrain.RinkaCue": SuperMetroid.Core.Bosses.MotherBrain.RinkaCue.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyBreakupFrameDefinitions": SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyBreakupFrameDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.CeresEscapeDependencies": SuperMetroid.Core.Bosses.Ridley.CeresEscapeDependencies.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.RidleyTailTurn": SuperMetroid.Core.Bosses.Ridley.RidleyTailTurn.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Compatibility.MetroidClosingDistance": SuperMetroid.Core.Compatibility.MetroidClosingDistance.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Crawlers.CrawlerEntity": SuperMetroid.Core.Enemies.Crawlers.CrawlerEntity.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Kago.KagoDefinitions": SuperMetroid.Core.Enemies.Kago.KagoDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostEnemyState": SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostEnemyState.__StateRegister(__registry); return true;
				// SpawnedObjectOwner also sits directly in SuperMetroid.Core.Enemies. Its label is
				// still the whole qualified name, and a shorter or partial string does not match
				// it.
				case "SuperMetroid.Core.Enemies.SpawnedObjectOwner": SuperMetroid.Core.Enemies.SpawnedObjectOwner.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.Pause.ShownReserveArrowKeys": SuperMetroid.Core.Frontend.Pause.ShownReserveArrowKeys.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Hud.Artwork.GameplayHudPresentation": SuperMetroid.Core.Hud.Artwork.GameplayHudPresentation.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rendering.XrayWindowRenderDefinitions": SuperMetroid.Core.Rendering.XrayWindowRenderDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.Backgrounds.RoomBlockCells": SuperMetroid.Core.Rooms.Backgrounds.RoomBlockCells.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.Doors.PlacedDoor": SuperMetroid.Core.Rooms.Doors.PlacedDoor.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeStageDefinition": SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeStageDefinition.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinition": SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinition.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Runtime.GameplayFadeOut": SuperMetroid.Core.Runtime.GameplayFadeOut.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Colours.SamusHurtFlash": SuperMetroid.Core.Samus.Colours.SamusHurtFlash.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Grapple.GrappleSwingCollisionResult": SuperMetroid.Core.Samus.Grapple.GrappleSwingCollisionResult.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Movement.SamusTerrainMoves": SuperMetroid.Core.Samus.Movement.SamusTerrainMoves.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Poses.SamusTurningAimKeys": SuperMetroid.Core.Samus.Poses.SamusTurningAimKeys.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.OrbitingParticleState": SuperMetroid.Core.Samus.Projectiles.OrbitingParticleState.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.ProjectileAnimation": SuperMetroid.Core.Samus.Projectiles.ProjectileAnimation.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.ProjectileDrawArtwork": SuperMetroid.Core.Samus.Projectiles.ProjectileDrawArtwork.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSoundRoutingDefinitions": SuperMetroid.Core.Samus.Projectiles.SamusProjectileSoundRoutingDefinitions.__StateRegister(__registry); return true;
				// Registration for this type is entirely delegated to its own __StateRegister, as
				// for the other class cases. Nothing in this switch depends on what the type
				// contains.
				case "SuperMetroid.Core.Saves.SaveControllerJsonDocument": SuperMetroid.Core.Saves.SaveControllerJsonDocument.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.World.CeresRidleyGetawayMain": SuperMetroid.Core.World.CeresRidleyGetawayMain.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.World.MessageBoxFlow": SuperMetroid.Core.World.MessageBoxFlow.__StateRegister(__registry); return true;
				// This is the first enum case in this method. From here down, each case builds its
				// StateGraphName from its own label string and passes the same empty type array
				// and false as the enum cases in DeclaredIn34.
				case "SuperMetroid.Core.Audio.SamusSoundStop": __registry.Enum<SuperMetroid.Core.Audio.SamusSoundStop>(new StateGraphName("SuperMetroid.Core.Audio.SamusSoundStop", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment": __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw": __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraw", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballSegment": __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballSegment", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Corpses.DeadTourianCueKind": __registry.Enum<SuperMetroid.Core.Enemies.Corpses.DeadTourianCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTourianCueKind", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Evir.EvirSpitAction": __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirSpitAction>(new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirSpitAction", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugAction": __registry.Enum<SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugAction>(new StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugAction", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Projectiles.SingleMotion": __registry.Enum<SuperMetroid.Core.Enemies.Projectiles.SingleMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.SingleMotion", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Sparks.SparkCueKind": __registry.Enum<SuperMetroid.Core.Enemies.Sparks.SparkCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkCueKind", System.Array.Empty<System.Type>()), false); return true;
				// This is the case reached in the RainWind example above. The generic argument,
				// the label and the StateGraphName string all spell SuperMetroid.Core.Fx.RainWind.
				case "SuperMetroid.Core.Fx.RainWind": __registry.Enum<SuperMetroid.Core.Fx.RainWind>(new StateGraphName("SuperMetroid.Core.Fx.RainWind", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Fx.SpecialAirCollisionEffect": __registry.Enum<SuperMetroid.Core.Fx.SpecialAirCollisionEffect>(new StateGraphName("SuperMetroid.Core.Fx.SpecialAirCollisionEffect", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayer": __registry.Enum<SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayer>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayer", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Samus.Grapple.GrappleAnchorKind": __registry.Enum<SuperMetroid.Core.Samus.Grapple.GrappleAnchorKind>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleAnchorKind", System.Array.Empty<System.Type>()), false); return true;
				// This is the last listed case. Any name after this point in the comparison has
				// matched nothing in this method.
				case "SuperMetroid.Core.Samus.Projectiles.ChargedShotGlowKind": __registry.Enum<SuperMetroid.Core.Samus.Projectiles.ChargedShotGlowKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ChargedShotGlowKind", System.Array.Empty<System.Type>()), false); return true;
				// Returns false with no registry call for every unlisted name, null included, as
				// DeclaredIn34 does.
				default: return false;
			}
		}

		/// <summary>
		/// Handles 43 names: 32 types registered through their own __StateRegister and 11 enums
		/// registered through __registry.Enum. It follows the same contract as the other two
		/// methods: true after a completed registration call, false for any other name.
		/// </summary>
		private static bool DeclaredIn36(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			// For example, "SuperMetroid.Core.Samus.HudItem" matches the last enum case here and
			// returns true. "SuperMetroid.Core.Samus.Drawing.SamusArmCannonDefinitions" returns
			// false here, because it is handled in DeclaredIn34.
			switch (name)
			{
				// CeresElevatorDoorEntity and CeresElevatorRoomWallEntity in DeclaredIn35 are
				// separate names with separate cases. A lookup for one never registers the other.
				case "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorEntity": SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorEntity.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat": SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Kraid.KraidPartPose": SuperMetroid.Core.Bosses.Kraid.KraidPartPose.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMutationRequest": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMutationRequest.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyHealthBand": SuperMetroid.Core.Bosses.Ridley.NorfairRidleyHealthBand.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Bosses.Ridley.RidleyBreakup": SuperMetroid.Core.Bosses.Ridley.RidleyBreakup.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Compatibility.UnauthoredBoostCadence": SuperMetroid.Core.Compatibility.UnauthoredBoostCadence.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Compatibility.YappingMawDistanceReach": SuperMetroid.Core.Compatibility.YappingMawDistanceReach.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Choot.ChootFallLoop": SuperMetroid.Core.Enemies.Choot.ChootFallLoop.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Gunship.GunshipPhaseDefinitions": SuperMetroid.Core.Enemies.Gunship.GunshipPhaseDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Kago.KagoBugState": SuperMetroid.Core.Enemies.Kago.KagoBugState.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAnimations": SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAnimations.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDefinitionCatalog": SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDefinitionCatalog.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Enemies.Waver.WaverEntity": SuperMetroid.Core.Enemies.Waver.WaverEntity.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActorDefinitions": SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActorDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.FileSelect.FileCopyDestinationRow": SuperMetroid.Core.Frontend.FileSelect.FileCopyDestinationRow.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapAreaOrder": SuperMetroid.Core.Frontend.FileSelect.FileSelectMapAreaOrder.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.Intro.IntroTextGlowAnimations": SuperMetroid.Core.Frontend.Intro.IntroTextGlowAnimations.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentControl": SuperMetroid.Core.Frontend.Pause.PauseEquipmentControl.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Gameplay.SavedEncounterReset": SuperMetroid.Core.Gameplay.SavedEncounterReset.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.Artwork.MessageBoxSheet": SuperMetroid.Core.Rooms.Artwork.MessageBoxSheet.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSetup": SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSetup.__StateRegister(__registry); return true;
				// NoobTubePiece is registered through its own __StateRegister here. The similarly
				// named NoobTubeDraw further down is registered as an enum, so each follows its
				// own path even though both are listed in this method.
				case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubePiece": SuperMetroid.Core.Rooms.RoomObjects.NoobTubePiece.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Runtime.Attract.AttractDemoScene": SuperMetroid.Core.Runtime.Attract.AttractDemoScene.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Abilities.SamusDrainedAnimationDefinitions": SuperMetroid.Core.Samus.Abilities.SamusDrainedAnimationDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions": SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Artwork.PowerBombGlowColorFormat": SuperMetroid.Core.Samus.Artwork.PowerBombGlowColorFormat.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Artwork.SamusDeathSheetDefinitions": SuperMetroid.Core.Samus.Artwork.SamusDeathSheetDefinitions.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Movement.SamusScrolledCheckpoint": SuperMetroid.Core.Samus.Movement.SamusScrolledCheckpoint.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionAxes": SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionAxes.__StateRegister(__registry); return true;
				case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelectionDefinitions": SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelectionDefinitions.__StateRegister(__registry); return true;
				// This is the last class case in the method. Every case above it ends with return
				// true, so control never falls through into the enum cases.
				case "SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies": SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies.__StateRegister(__registry); return true;
				// The enum cases start here and use the same StateGraphName construction as the
				// other methods. The label string is reused verbatim, so it must stay equal to
				// SpriteSourceKind's full name.
				case "SuperMetroid.Core.Assets.SpriteSourceKind": __registry.Enum<SuperMetroid.Core.Assets.SpriteSourceKind>(new StateGraphName("SuperMetroid.Core.Assets.SpriteSourceKind", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAction": __registry.Enum<SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAction>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAction", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Cacatac.CacatacSegment": __registry.Enum<SuperMetroid.Core.Enemies.Cacatac.CacatacSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacSegment", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Enemies.Rios.GerutaFlames": __registry.Enum<SuperMetroid.Core.Enemies.Rios.GerutaFlames>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaFlames", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionView": __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionView>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionView", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Frontend.Options.GameOptionsMenuOutcome": __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsMenuOutcome>(new StateGraphName("SuperMetroid.Core.Frontend.Options.GameOptionsMenuOutcome", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Frontend.Options.GameOptionsPage": __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsPage>(new StateGraphName("SuperMetroid.Core.Frontend.Options.GameOptionsPage", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Fx.FirefleaFlashSegment": __registry.Enum<SuperMetroid.Core.Fx.FirefleaFlashSegment>(new StateGraphName("SuperMetroid.Core.Fx.FirefleaFlashSegment", System.Array.Empty<System.Type>()), false); return true;
				case "SuperMetroid.Core.Rooms.RoomObjects.CollectiblePresentation": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.CollectiblePresentation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePresentation", System.Array.Empty<System.Type>()), false); return true;
				// NoobTubeDraw is passed as the generic argument to __registry.Enum rather than
				// calling a __StateRegister of its own, unlike NoobTubePiece above.
				case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw", System.Array.Empty<System.Type>()), false); return true;
				// HudItem sits directly in SuperMetroid.Core.Samus. Its full qualified name is
				// still required both in the label and in the StateGraphName string.
				case "SuperMetroid.Core.Samus.HudItem": __registry.Enum<SuperMetroid.Core.Samus.HudItem>(new StateGraphName("SuperMetroid.Core.Samus.HudItem", System.Array.Empty<System.Type>()), false); return true;
				// This is the final fallback of the three methods. Any name not listed here gets
				// false, and no registry call is made.
				default: return false;
			}
		}
	}
}
