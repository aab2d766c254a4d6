/*
 * Turns a fully qualified type name into a registration on an IStateGraphRegistry, through two
 * private lookup methods of this partial class that split the known names between them. Each
 * method switches on the exact name string. A match either hands the registry to that type's
 * static __StateRegister method, or calls Enum with the type as generic argument, a StateGraphName
 * spelled like the label, an empty list and a flag. A few cases do both, registering a containing
 * type and then its nested enumeration, in that order. No state is kept here: the registry passed
 * in is the only thing touched, and a false result means it was left alone.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
	/// <summary>
	/// Registers the state graph or enumeration whose fully qualified name equals name, then
	/// returns true. Any other name, including null, falls through every case and returns false
	/// without touching the registry. Matching is exact and ordinal, so a difference in case or
	/// whitespace misses.
	/// </summary>
	private static bool DeclaredIn8(string name, IStateGraphRegistry __registry)
	{
		// Each label is a compile-time constant and may appear only once, because a repeated label
		// is a compile error rather than an override. The compiler does not check a label's text
		// against the type it names. Renaming or moving a type without editing its string leaves
		// lookups by the new name returning false.
		switch (name)
		{
			// Worked example: DeclaredIn8 called with
			// "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorSealDefinitions" and a registry r
			// enters this case, passes r on and returns true. The same text with a trailing space
			// matches no label and returns false.
			case "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorSealDefinitions":
			{
				// The global:: prefix starts lookup at the root namespace. Without it, the
				// SuperMetroid segment would be resolved from inside SuperMetroid.Core first,
				// where a type or namespace of that name would capture it.
				global::SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorSealDefinitions.__StateRegister(__registry);
				// True is returned only after __StateRegister comes back. An exception thrown from
				// it propagates out of this method instead.
				return true;
			}
			// Only the full namespace-qualified text matches. A lookup of SongChange by its short
			// name, or of SuperMetroid.Core.Audio alone, finds no label in this method and returns
			// false.
			case "SuperMetroid.Core.Audio.SongChange":
			{
				// The registry is forwarded unchanged and is not inspected first, so whatever
				// __registry holds, including null, is what __StateRegister receives.
				global::SuperMetroid.Core.Audio.SongChange.__StateRegister(__registry);
				return true;
			}
			// Label position has no effect on matching, because a string switch selects the one
			// label equal to name. A new case can go anywhere, though keeping the sorted order
			// makes a repeated label easier to spot.
			case "SuperMetroid.Core.Audio.SoundEffectLibraries":
			{
				global::SuperMetroid.Core.Audio.SoundEffectLibraries.__StateRegister(__registry);
				return true;
			}
			// Every namespace segment is part of the label, including Artwork here.
			// SuperMetroid.Core.Bosses.Botwoon.BotwoonShades without that segment would miss this
			// case.
			case "SuperMetroid.Core.Bosses.Botwoon.Artwork.BotwoonShades":
			{
				global::SuperMetroid.Core.Bosses.Botwoon.Artwork.BotwoonShades.__StateRegister(__registry);
				return true;
			}
			// Each case section ends in return true, which also satisfies C#'s rule that a
			// non-empty section may not fall through. Deleting a return causes a compile error,
			// not a silent run into the next case.
			case "SuperMetroid.Core.Bosses.Crocomire.CrocomireRumbleOscillation":
			{
				global::SuperMetroid.Core.Bosses.Crocomire.CrocomireRumbleOscillation.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Draygon.DraygonProjectileAnimations":
			{
				global::SuperMetroid.Core.Bosses.Draygon.DraygonProjectileAnimations.__StateRegister(__registry);
				return true;
			}
			// MotherBrain has three labels in this method, and each is separate. Looking up one
			// registers only that type and leaves the other two for their own lookups.
			case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentDustDefinitions":
			{
				global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentDustDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyExplosionState":
			{
				global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyExplosionState.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.MotherBrain.RinkaReactions":
			{
				global::SuperMetroid.Core.Bosses.MotherBrain.RinkaReactions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState":
			{
				global::SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyAttackDefinitions":
			{
				global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyAttackDefinitions.__StateRegister(__registry);
				return true;
			}
			// Nothing in this method treats the Compatibility namespace differently. Its types go
			// through the same __StateRegister call as every other entry.
			case "SuperMetroid.Core.Compatibility.EscapeQuakeCarriedAcrossRooms":
			{
				global::SuperMetroid.Core.Compatibility.EscapeQuakeCarriedAcrossRooms.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Animals.DachoraEchoState":
			{
				global::SuperMetroid.Core.Enemies.Animals.DachoraEchoState.__StateRegister(__registry);
				return true;
			}
			// Nothing here guards against repeats. Calling twice with this name runs
			// BeetomEntity.__StateRegister twice, and what a second registration does is decided
			// by the registry.
			case "SuperMetroid.Core.Enemies.Beetom.BeetomEntity":
			{
				global::SuperMetroid.Core.Enemies.Beetom.BeetomEntity.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Crawlers.MultiviolaSpawnSettings":
			{
				global::SuperMetroid.Core.Enemies.Crawlers.MultiviolaSpawnSettings.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Evir.EvirBodyState":
			{
				global::SuperMetroid.Core.Enemies.Evir.EvirBodyState.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorEffectDefinitions":
			{
				global::SuperMetroid.Core.Enemies.EyeDoor.EyeDoorEffectDefinitions.__StateRegister(__registry);
				return true;
			}
			// KiHunterBehavior is registered here, while KiHunterCue from the same namespace is
			// registered by DeclaredIn9. Registering both types takes a matched lookup in each
			// method.
			case "SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior":
			{
				global::SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleShellContourDefinitions":
			{
				global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleShellContourDefinitions.__StateRegister(__registry);
				return true;
			}
			// DownwardGateProjectileAnimations and DownwardGateMovementDefinitions, further down,
			// live in different namespaces and have separate labels, so each must be looked up on
			// its own.
			case "SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimations":
			{
				global::SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimations.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Shutters.ShuttersEntity":
			{
				global::SuperMetroid.Core.Enemies.Shutters.ShuttersEntity.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurl":
			{
				global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurl.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimations":
			{
				global::SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimations.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpaceBackdrops":
			{
				global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpaceBackdrops.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Ending.EndingCadenceDefinitions":
			{
				global::SuperMetroid.Core.Frontend.Ending.EndingCadenceDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Ending.EndingRewardActorDefinition":
			{
				global::SuperMetroid.Core.Frontend.Ending.EndingRewardActorDefinition.__StateRegister(__registry);
				return true;
			}
			// EndingRewardActorDefinition and EndingRewardJumpScene differ only after a shared
			// prefix. Matching compares whole strings, so the shared prefix never lets one match
			// the other.
			case "SuperMetroid.Core.Frontend.Ending.EndingRewardJumpScene":
			{
				global::SuperMetroid.Core.Frontend.Ending.EndingRewardJumpScene.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectSlotFieldDocument":
			{
				global::SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectSlotFieldDocument.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Intro.IntroCrossfadeTick":
			{
				global::SuperMetroid.Core.Frontend.Intro.IntroCrossfadeTick.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Pause.ItemPauseUpgrade":
			{
				global::SuperMetroid.Core.Frontend.Pause.ItemPauseUpgrade.__StateRegister(__registry);
				return true;
			}
			// Three Fx labels follow. RoomFxDefinitions and RoomFxTypeDefinitions are distinct
			// strings, and registering one does not register the other.
			case "SuperMetroid.Core.Fx.RoomEffectOverlayLook":
			{
				global::SuperMetroid.Core.Fx.RoomEffectOverlayLook.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Fx.RoomFxDefinitions":
			{
				global::SuperMetroid.Core.Fx.RoomFxDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Fx.RoomFxTypeDefinitions":
			{
				global::SuperMetroid.Core.Fx.RoomFxTypeDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Gameplay.PerspectiveFloorFrameLatch":
			{
				global::SuperMetroid.Core.Gameplay.PerspectiveFloorFrameLatch.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Map.MapCoordinateJsonDocument":
			{
				global::SuperMetroid.Core.Map.MapCoordinateJsonDocument.__StateRegister(__registry);
				return true;
			}
			// EyeDoorSequenceDefinitions under Rooms.Doors is a different label from
			// EyeDoorEffectDefinitions under Enemies.EyeDoor and from the EyeDoorLook enumeration
			// below. Three separate lookups are needed to register all three.
			case "SuperMetroid.Core.Rooms.Doors.EyeDoorSequenceDefinitions":
			{
				global::SuperMetroid.Core.Rooms.Doors.EyeDoorSequenceDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovementDefinitions":
			{
				global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovementDefinitions.__StateRegister(__registry);
				return true;
			}
			// This is one of the few cases that make two registry calls. Looking up this name
			// registers the type and then its DrawGroup enumeration, in that order.
			case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectCollectibleDrawDefinitions":
			{
				global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectCollectibleDrawDefinitions.__StateRegister(__registry);
				// The nested enum is registered immediately after its containing type, inside the
				// containing type's case. Its name uses the runtime '+' separator, as in
				// ...RoomObjectCollectibleDrawDefinitions+DrawGroup. That name has no label of its
				// own in this switch, so looking it up directly returns false. This is the only
				// type reference here written without global::, so it relies on the using
				// directive for SuperMetroid.Core.Rooms.RoomObjects at the top of the file. If
				// __StateRegister throws, the enum is never registered.
				__registry.Enum<RoomObjectCollectibleDrawDefinitions.DrawGroup>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectCollectibleDrawDefinitions+DrawGroup", []), false);
				// A single true covers both registrations, so the result alone does not show that
				// DrawGroup was added too.
				return true;
			}
			case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessTimingDefinitions":
			{
				global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessTimingDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Rooms.Scrolling.HorizontalCameraTargetDefinitions":
			{
				global::SuperMetroid.Core.Rooms.Scrolling.HorizontalCameraTargetDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayReveals":
			{
				global::SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayReveals.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Abilities.ShinesparkEchoProjectile":
			{
				global::SuperMetroid.Core.Samus.Abilities.ShinesparkEchoProjectile.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Poses.SamusPoseInputTransitions":
			{
				global::SuperMetroid.Core.Samus.Poses.SamusPoseInputTransitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Projectiles.ChargeFlareAnimationDefinitions":
			{
				global::SuperMetroid.Core.Samus.Projectiles.ChargeFlareAnimationDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant":
			{
				global::SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant.__StateRegister(__registry);
				return true;
			}
			// This is the last of the __StateRegister cases in this method. The
			// CeresFallingDebrisLook label just below registers an enumeration through a different
			// call and is independent of this one.
			case "SuperMetroid.Core.World.CeresFallingDebrisMain":
			{
				global::SuperMetroid.Core.World.CeresFallingDebrisMain.__StateRegister(__registry);
				return true;
			}
			// From here on the cases register an enumeration only, and no __StateRegister call is
			// made for these types. The StateGraphName text repeats the case label exactly, so the
			// two must change together.
			case "SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook":
			{
				// Calling Enum on a null registry throws NullReferenceException here. An unmatched
				// name never reaches this point, so a null registry goes unnoticed for it.
				__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook", []), false);
				// Returning here ends the lookup. A name selects at most one case body per call,
				// so no later label is ever tested.
				return true;
			}
			case "SuperMetroid.Core.Areas.Ceres.CeresSteamVariant":
			{
				// The second StateGraphName argument is an empty collection expression in every
				// registration of this file. Its element type is fixed by the StateGraphName
				// constructor.
				__registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresSteamVariant>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamVariant", []), false);
				return true;
			}
			case "SuperMetroid.Core.Assets.ActorDepth":
			{
				// The compiler checks that the generic argument names a real type, but not that
				// the string beside it spells the same name. A typo in the text compiles and
				// registers under the wrong name.
				__registry.Enum<global::SuperMetroid.Core.Assets.ActorDepth>(new StateGraphName("SuperMetroid.Core.Assets.ActorDepth", []), false);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathRoute":
			{
				// Example: SuperMetroid.Core.Bosses.Botwoon.BotwoonPathRoute reaches this case and
				// makes one Enum call. The BotwoonShades label above, under Botwoon.Artwork, makes
				// a __StateRegister call instead.
				__registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathRoute>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathRoute", []), false);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Ridley.RidleyWallImpact":
			{
				// RidleyWallImpact is handled here, while RidleyHealthShade and
				// RidleyLungeDefinitions are handled in DeclaredIn9. A name only ever matches in
				// one of the two methods.
				__registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyWallImpact>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyWallImpact", []), false);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Torizo.TorizoBreakage":
			{
				__registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoBreakage>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBreakage", []), false);
				return true;
			}
			case "SuperMetroid.Core.Enemies.EnemyPresence":
			{
				// This is the only registration in this method passed pure: true, and every other
				// Enum call here passes false. Copying a neighbouring case to add a new enum
				// therefore carries false over unless it is changed.
				__registry.Enum<global::SuperMetroid.Core.Enemies.EnemyPresence>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyPresence", []), true);
				// The flag changes only the argument handed to Enum. Control returns true at once,
				// exactly as in the cases that pass false.
				return true;
			}
			case "SuperMetroid.Core.Enemies.MaridiaSnails.OumBouncePhase":
			{
				__registry.Enum<global::SuperMetroid.Core.Enemies.MaridiaSnails.OumBouncePhase>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumBouncePhase", []), false);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Puyo.PuyoHopType":
			{
				__registry.Enum<global::SuperMetroid.Core.Enemies.Puyo.PuyoHopType>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoHopType", []), false);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Waver.WaverCueKind":
			{
				__registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverCueKind", []), false);
				return true;
			}
			case "SuperMetroid.Core.Rooms.Doors.EyeDoorLook":
			{
				// EyeDoorLook is registered through Enum, while EyeDoorSequenceDefinitions from
				// the same namespace goes through __StateRegister above. The namespace does not
				// decide which call is used.
				__registry.Enum<global::SuperMetroid.Core.Rooms.Doors.EyeDoorLook>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorLook", []), false);
				return true;
			}
			case "SuperMetroid.Core.Samus.Projectiles.SamusBombJumpDirection":
			{
				__registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusBombJumpDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpDirection", []), false);
				// This is the final case in DeclaredIn8. A name that has matched nothing by here,
				// including any '+'-separated nested name, drops out of the switch to return
				// false.
				return true;
			}
		}
		// This line is reached only when no label matched. The registry has not been called, so a
		// false result leaves it exactly as it was.
		return false;
	}
	/// <summary>
	/// This method follows the same contract as DeclaredIn8: exact ordinal match on the full name,
	/// true after registering, and false for any other name including null. No name here also
	/// appears in DeclaredIn8, so any given name is registered by at most one of the two methods.
	/// </summary>
	private static bool DeclaredIn9(string name, IStateGraphRegistry __registry)
	{
		// A null name matches no case, because every label is a non-null constant, so control
		// reaches the final return false without an exception.
		switch (name)
		{
			// Example: DeclaredIn9 with
			// SuperMetroid.Core.Areas.Ceres.CeresShaftRotationDefinitions returns true here.
			// DeclaredIn8 with the same text returns false, since none of its labels equal it.
			case "SuperMetroid.Core.Areas.Ceres.CeresShaftRotationDefinitions":
			{
				global::SuperMetroid.Core.Areas.Ceres.CeresShaftRotationDefinitions.__StateRegister(__registry);
				return true;
			}
			// AudioQueues, LowHealthModeEffectKeys and OneShotSoundEffectClip each have their own
			// label. Looking up the Audio namespace itself matches none of them.
			case "SuperMetroid.Core.Audio.AudioQueues":
			{
				global::SuperMetroid.Core.Audio.AudioQueues.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Audio.LowHealthModeEffectKeys":
			{
				global::SuperMetroid.Core.Audio.LowHealthModeEffectKeys.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Audio.OneShotSoundEffectClip":
			{
				global::SuperMetroid.Core.Audio.OneShotSoundEffectClip.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidGradualAcceleration":
			{
				global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidGradualAcceleration.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathDependencies":
			{
				global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathDependencies.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDefinitions":
			{
				global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDefinitions.__StateRegister(__registry);
				return true;
			}
			// CeresRidleyFlightDependencies sits under Bosses.Ridley even though its name mentions
			// Ceres. The label follows the namespace, not a word in the type name.
			case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDependencies":
			{
				global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDependencies.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Ridley.RidleyHealthShade":
			{
				global::SuperMetroid.Core.Bosses.Ridley.RidleyHealthShade.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Bosses.Ridley.RidleyLungeDefinitions":
			{
				global::SuperMetroid.Core.Bosses.Ridley.RidleyLungeDefinitions.__StateRegister(__registry);
				return true;
			}
			// The Compatibility types in this method use the same __StateRegister call as any
			// other. Two of them, CollectibleBlockPairs and WreckedShipGhostFade, also bring a
			// nested enumeration with them.
			case "SuperMetroid.Core.Compatibility.BlockScanCycle":
			{
				global::SuperMetroid.Core.Compatibility.BlockScanCycle.__StateRegister(__registry);
				return true;
			}
			// Looking up this name makes two registry calls, the type and then Pair, and returns
			// true only after both have finished. A throw from the first call skips Pair.
			case "SuperMetroid.Core.Compatibility.CollectibleBlockPairs":
			{
				global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.__StateRegister(__registry);
				// This follows the same nesting pattern as RoomObjectCollectibleDrawDefinitions.
				// Pair is registered under CollectibleBlockPairs' label using the '+' separator
				// and has no label of its own. Unlike that case, this reference is fully qualified
				// with global::.
				__registry.Enum<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>(new StateGraphName("SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair", []), false);
				// Looking up SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair itself
				// reaches no label in either method and returns false, because the nested name is
				// registered only from here.
				return true;
			}
			case "SuperMetroid.Core.Compatibility.PhantoonDoorBlockHeldSolid":
			{
				global::SuperMetroid.Core.Compatibility.PhantoonDoorBlockHeldSolid.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Compatibility.QuicksandSurfaceSpeedLeftover":
			{
				global::SuperMetroid.Core.Compatibility.QuicksandSurfaceSpeedLeftover.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Compatibility.ShaftTurnSetsDebrisWait":
			{
				global::SuperMetroid.Core.Compatibility.ShaftTurnSetsDebrisWait.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Compatibility.SpeedBoosterJumpBonus":
			{
				global::SuperMetroid.Core.Compatibility.SpeedBoosterJumpBonus.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Compatibility.TorizoRandomRolls":
			{
				global::SuperMetroid.Core.Compatibility.TorizoRandomRolls.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Compatibility.WreckedShipGhostFade":
			{
				global::SuperMetroid.Core.Compatibility.WreckedShipGhostFade.__StateRegister(__registry);
				// As with CollectibleBlockPairs, Effect is registered only when
				// WreckedShipGhostFade is looked up, and only after its __StateRegister call has
				// returned.
				__registry.Enum<global::SuperMetroid.Core.Compatibility.WreckedShipGhostFade.Effect>(new StateGraphName("SuperMetroid.Core.Compatibility.WreckedShipGhostFade+Effect", []), false);
				// True here means both calls completed: WreckedShipGhostFade.__StateRegister first
				// and the Effect enumeration second.
				return true;
			}
			case "SuperMetroid.Core.Compatibility.YappingMawGrabCooldown":
			{
				global::SuperMetroid.Core.Compatibility.YappingMawGrabCooldown.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.BossBodies.PictureDissolve":
			{
				global::SuperMetroid.Core.Enemies.BossBodies.PictureDissolve.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Chozo.ChozoCarryStepDefinition":
			{
				global::SuperMetroid.Core.Enemies.Chozo.ChozoCarryStepDefinition.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Crawlers.OrangeZoomerEntity":
			{
				global::SuperMetroid.Core.Enemies.Crawlers.OrangeZoomerEntity.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState":
			{
				global::SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Gunship.GunshipEvent":
			{
				global::SuperMetroid.Core.Enemies.Gunship.GunshipEvent.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.KiHunters.KiHunterCue":
			{
				global::SuperMetroid.Core.Enemies.KiHunters.KiHunterCue.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.LavaJumpers.SqueeptState":
			{
				global::SuperMetroid.Core.Enemies.LavaJumpers.SqueeptState.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Metaree.MetareeReactions":
			{
				global::SuperMetroid.Core.Enemies.Metaree.MetareeReactions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity":
			{
				global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Ripper.RipperReactions":
			{
				global::SuperMetroid.Core.Enemies.Ripper.RipperReactions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Skree.SkreeMotionDefinitions":
			{
				global::SuperMetroid.Core.Enemies.Skree.SkreeMotionDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateEntity":
			{
				global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateEntity.__StateRegister(__registry);
				return true;
			}
			// YardCrawlVelocity goes through __StateRegister here, while YardBehavior in the same
			// namespace is registered through Enum further down. Both are in this method but need
			// separate lookups.
			case "SuperMetroid.Core.Enemies.Yard.YardCrawlVelocity":
			{
				global::SuperMetroid.Core.Enemies.Yard.YardCrawlVelocity.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowRotationStep":
			{
				global::SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowRotationStep.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Options.GameOptionsControllerRow":
			{
				global::SuperMetroid.Core.Frontend.Options.GameOptionsControllerRow.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Options.GameOptionsPageRows":
			{
				global::SuperMetroid.Core.Frontend.Options.GameOptionsPageRows.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Pause.PauseFramePictures":
			{
				global::SuperMetroid.Core.Frontend.Pause.PauseFramePictures.__StateRegister(__registry);
				return true;
			}
			// Frontend.DoorTransitionGameSequence follows labels with deeper Frontend namespaces.
			// Since position does not affect matching, this ordering has no effect on which names
			// succeed.
			case "SuperMetroid.Core.Frontend.DoorTransitionGameSequence":
			{
				global::SuperMetroid.Core.Frontend.DoorTransitionGameSequence.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Frontend.GameplayRuntimeStart":
			{
				global::SuperMetroid.Core.Frontend.GameplayRuntimeStart.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectRoomColourDefinitions":
			{
				global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectRoomColourDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Fx.CeresHazeDefinitions":
			{
				global::SuperMetroid.Core.Fx.CeresHazeDefinitions.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Progression.SamusBeamCombinationKeys":
			{
				global::SuperMetroid.Core.Progression.SamusBeamCombinationKeys.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Rooms.Backgrounds.RoomCellPicture":
			{
				global::SuperMetroid.Core.Rooms.Backgrounds.RoomCellPicture.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Rooms.LevelData.BlockMirroringJsonConverter":
			{
				global::SuperMetroid.Core.Rooms.LevelData.BlockMirroringJsonConverter.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Rooms.RoomObjects.ColoredDoorSetup":
			{
				global::SuperMetroid.Core.Rooms.RoomObjects.ColoredDoorSetup.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace":
			{
				global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace.__StateRegister(__registry);
				return true;
			}
			// This method does not order registrations among types. Any order in which
			// GameplayUpdateOwner and the others are registered comes from the sequence of lookups
			// the caller makes.
			case "SuperMetroid.Core.Runtime.GameplayUpdateOwner":
			{
				global::SuperMetroid.Core.Runtime.GameplayUpdateOwner.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Abilities.PowerBombExplosionAfterglow":
			{
				global::SuperMetroid.Core.Samus.Abilities.PowerBombExplosionAfterglow.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Artwork.BeamFlarePlacements":
			{
				global::SuperMetroid.Core.Samus.Artwork.BeamFlarePlacements.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Hud.SamusHudInput":
			{
				global::SuperMetroid.Core.Samus.Hud.SamusHudInput.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.Samus.Projectiles.MissileShotState":
			{
				global::SuperMetroid.Core.Samus.Projectiles.MissileShotState.__StateRegister(__registry);
				return true;
			}
			// RoomEnemySystem and RoomSky share the World namespace with CeresFallingDebrisMain in
			// DeclaredIn8. Which method holds a label is independent of its namespace.
			case "SuperMetroid.Core.World.RoomEnemySystem":
			{
				global::SuperMetroid.Core.World.RoomEnemySystem.__StateRegister(__registry);
				return true;
			}
			case "SuperMetroid.Core.World.RoomSky":
			{
				global::SuperMetroid.Core.World.RoomSky.__StateRegister(__registry);
				return true;
			}
			// This type sits directly in SuperMetroid.Core, the namespace of this class, yet it
			// keeps the global:: form. Its label is still the full name, not the short one.
			case "SuperMetroid.Core.DefinitionRun":
			{
				global::SuperMetroid.Core.DefinitionRun.__StateRegister(__registry);
				return true;
			}
			// The enumeration-only cases start again here. Each one passes pure: false and repeats
			// its label as the StateGraphName text.
			case "SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationResult":
			{
				// Example: SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationResult makes a single
				// Enum call and returns true. No Bosses.Kraid label in either method takes the
				// __StateRegister path.
				__registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationResult>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationResult", []), false);
				return true;
			}
			case "SuperMetroid.Core.Enemies.FuneNamihe.NamiheAction":
			{
				__registry.Enum<global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheAction>(new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.NamiheAction", []), false);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment":
			{
				__registry.Enum<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment", []), false);
				return true;
			}
			case "SuperMetroid.Core.Enemies.Yard.YardBehavior":
			{
				__registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardBehavior", []), false);
				return true;
			}
			case "SuperMetroid.Core.Frontend.Menus.MenuMissileSegment":
			{
				__registry.Enum<global::SuperMetroid.Core.Frontend.Menus.MenuMissileSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Menus.MenuMissileSegment", []), false);
				return true;
			}
			case "SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileDefinition":
			{
				// Despite the Definition suffix, this type is registered through Enum, not
				// __StateRegister. The call in the case body, not the type's name, decides how it
				// is registered.
				__registry.Enum<global::SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileDefinition", []), false);
				return true;
			}
			case "SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue":
			{
				__registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue", []), false);
				return true;
			}
			case "SuperMetroid.Core.Samus.Artwork.PowerBombGlowSequence":
			{
				// PowerBombGlowSequence under Samus.Artwork is registered as an enumeration, while
				// BeamFlarePlacements in the same namespace above goes through __StateRegister.
				__registry.Enum<global::SuperMetroid.Core.Samus.Artwork.PowerBombGlowSequence>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.PowerBombGlowSequence", []), false);
				return true;
			}
			case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection":
			{
				__registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection", []), false);
				return true;
			}
			case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment":
			{
				// This is the last case of DeclaredIn9. SamusProjectileSegment and
				// SamusProjectileDirection before it are separate labels, so each enumeration
				// needs its own lookup.
				__registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment", []), false);
				return true;
			}
		}
		// This line is reached for every name this method lacks, including each name DeclaredIn8
		// handles. The registry has not been called on this path.
		return false;
	}
}
