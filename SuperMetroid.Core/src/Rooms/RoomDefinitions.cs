/*
 * Declares a fixed catalog of RoomDefinition values, one per room, each created once when the
 * class is initialized from a name, an area, a map position and a size in screens. Optional init
 * properties (Ground, CameraLead, DoorTransition, QuakesAreSilent and two X-ray flags) are set
 * only where a room departs from RoomDefinition's defaults. One private helper applies a recurring
 * CameraLead and Ground pair through a with expression. The internal All array then gathers the
 * same instances in declaration order. That works only because static initializers run top to
 * bottom and All is declared after every room. Callers reach a room either through its getter-only
 * property or through the readonly All field.
 */
namespace SuperMetroid.Core.Rooms;

using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using System.Runtime.CompilerServices;

[StateGraph,StateGraphCatalog]
public static partial class RoomDefinitions
{
	/// <summary>
	/// Returns a copy of the room made with a with expression, replacing only CameraLead and
	/// Ground. Name, area, position, size and every other value carry over unchanged. Any
	/// CameraLead or Ground already set on the argument is overwritten. A room that needs the
	/// shallower fall but a different ground has to be written out with its own initializer
	/// instead. For example, Moat goes in as (36, 5) with size (2, 2) and comes back with those
	/// same numbers plus ShallowerFall and Wet.
	/// </summary>
	private static RoomDefinition WetWithShallowerFall(RoomDefinition room) =>
		room with
		{
			CameraLead = RoomCameraLeads.ShallowerFall,
			Ground = RoomGroundDefinitions.Wet,
		};

	// Crateria.
	public static RoomDefinition LandingSite { get; } = new("LandingSite", AreaId.Crateria, new(23, 1), new(9, 5)) { Ground = RoomGroundDefinitions.WetWhileRaining, };
	/// <summary>
	/// The arguments are name, area, map position and size in screens, in that order. Each property
	/// is getter-only with an initializer, so the room is built once and cannot be swapped
	/// afterwards. A room with no initializer, like this one, carries only whatever defaults
	/// RoomDefinition gives. Each name string repeats its property name; renaming one without the
	/// other leaves them out of step.
	/// </summary>
	public static RoomDefinition GauntletEntrance { get; } = new("GauntletEntrance", AreaId.Crateria, new(18, 3), new(5, 1));
	/// <summary>
	/// Parlor covers 5 × 5 = 25 screens at (18, 5). Position and size are separate pairs, so
	/// changing the size here leaves (18, 5) as it is. Nothing in this file checks that the rooms
	/// of one area stay apart on the map, so a changed size or position needs checking by hand
	/// against its neighbours.
	/// </summary>
	public static RoomDefinition Parlor { get; } = new("Parlor", AreaId.Crateria, new(18, 5), new(5, 5));
	/// <summary>
	/// A size of (2, 1) gives 2 × 1 = 2 screens. Like most rooms here it sets no initializer, so
	/// every optional value comes from RoomDefinition's defaults and changes with them.
	/// </summary>
	public static RoomDefinition CrateriaPowerBombs { get; } = new("CrateriaPowerBombs", AreaId.Crateria, new(32, 2), new(2, 1));
	/// <summary>
	/// The save rooms in this file are each 1 × 1, a single screen, and none of them sets an
	/// optional property. Giving one of them a Ground or CameraLead means adding an initializer to
	/// that room alone.
	/// </summary>
	public static RoomDefinition CrateriaSave { get; } = new("CrateriaSave", AreaId.Crateria, new(18, 7), new(1, 1));
	/// <summary>
	/// This room is written out instead of going through WetWithShallowerFall because its ground is
	/// WetBelowWaterline. The helper would replace that with plain Wet.
	/// </summary>
	public static RoomDefinition WestOcean { get; } = new("WestOcean", AreaId.Crateria, new(38, 1), new(8, 6))
	{
		CameraLead = RoomCameraLeads.ShallowerFall,
		Ground = RoomGroundDefinitions.WetBelowWaterline,
	};
	/// <summary>
	/// The area argument here is Crateria, while BowlingAlley further down is declared with
	/// AreaId.WreckedShip. Each room's area comes only from its own second argument, never from a
	/// related room or a shared name prefix.
	/// </summary>
	public static RoomDefinition BowlingAlleyPath { get; } = new("BowlingAlleyPath", AreaId.Crateria, new(41, 3), new(2, 1));
	/// <summary>
	/// Wet here applies regardless of conditions, unlike LandingSite's WetWhileRaining and
	/// WestOcean's WetBelowWaterline.
	/// </summary>
	public static RoomDefinition CrateriaKihunter { get; } = new("CrateriaKihunter", AreaId.Crateria, new(33, 5), new(3, 3)) { Ground = RoomGroundDefinitions.Wet };
	/// <summary>
	/// This room is filed under AreaId.Crateria, while ForgottenHighwaySave is declared with
	/// AreaId.Maridia. Code that groups rooms by area therefore splits the rooms whose names share
	/// this prefix across two areas.
	/// </summary>
	public static RoomDefinition ForgottenHighwayElevator { get; } = new("ForgottenHighwayElevator", AreaId.Crateria, new(52, 11), new(1, 1));
	/// <summary>
	/// EastOcean sets Wet and nothing else. Its camera lead therefore stays at RoomDefinition's
	/// default, unlike WestOcean, which sets ShallowerFall as well. Turning this into a
	/// WetWithShallowerFall call would change its camera lead too, not just tidy the code.
	/// </summary>
	public static RoomDefinition EastOcean { get; } = new("EastOcean", AreaId.Crateria, new(49, 1), new(7, 6)) { Ground = RoomGroundDefinitions.Wet };
	/// <summary>
	/// A size of (1, 4) gives 1 × 4 = 4 screens. Wet is set through a plain initializer, so only
	/// Ground departs from the defaults and the camera lead stays unchanged.
	/// </summary>
	public static RoomDefinition ForgottenHighwayKagos { get; } = new("ForgottenHighwayKagos", AreaId.Crateria, new(56, 5), new(1, 4)) { Ground = RoomGroundDefinitions.Wet };
	/// <summary>
	/// This goes through the helper, so its CameraLead is ShallowerFall and its Ground is Wet, the
	/// same as if both were set in an initializer. Moat uses the same helper, so changing the
	/// helper changes both rooms.
	/// </summary>
	public static RoomDefinition CrabMaze { get; } = WetWithShallowerFall(new("CrabMaze", AreaId.Crateria, new(53, 9), new(4, 2)));
	/// <summary>
	/// This room shares Wet ground with CrabMaze on the line above, but sets it directly instead of
	/// calling WetWithShallowerFall. Its CameraLead therefore keeps the default. Routing it through
	/// the helper would also switch the camera lead to ShallowerFall.
	/// </summary>
	public static RoomDefinition ForgottenHighwayElbow { get; } = new("ForgottenHighwayElbow", AreaId.Crateria, new(52, 10), new(1, 1)) { Ground = RoomGroundDefinitions.Wet };
	/// <summary>
	/// CrateriaTube is a single 1 × 1 screen with no overrides. Its Ground, CameraLead, door style
	/// and flags all follow whatever RoomDefinition supplies by default.
	/// </summary>
	public static RoomDefinition CrateriaTube { get; } = new("CrateriaTube", AreaId.Crateria, new(32, 5), new(1, 1));
	/// <summary>
	/// The with expression inside the helper produces a new instance, so the room built by new here
	/// is discarded and only the copy is stored.
	/// </summary>
	public static RoomDefinition Moat { get; } = WetWithShallowerFall(new("Moat", AreaId.Crateria, new(36, 5), new(2, 2)));
	/// <summary>
	/// Although the name refers to another area, the area argument is Crateria.
	/// GreenBrinstarElevator and ElevatorToBlueBrinstar follow the same pattern. Filtering All by
	/// AreaId.Brinstar does not return any of the three.
	/// </summary>
	public static RoomDefinition RedBrinstarElevator { get; } = new("RedBrinstarElevator", AreaId.Crateria, new(34, 8), new(1, 1));
	/// <summary>
	/// A size of (6, 1) gives 6 × 1 = 6 screens. This room sets no Ground or CameraLead, unlike
	/// Terminator, which is also declared at column 12.
	/// </summary>
	public static RoomDefinition GauntletEnergyTank { get; } = new("GauntletEnergyTank", AreaId.Crateria, new(12, 3), new(6, 1));
	public static RoomDefinition PreBowling { get; } = new("PreBowling", AreaId.Crateria, new(43, 3), new(1, 1));
	/// <summary>
	/// Size (3, 9) covers 3 × 9 = 27 screens. Six rooms here set QuakesAreSilent: Climb,
	/// BombTorizo, Ridley, Pillar, MotherBrain and TourianEscape4.
	/// </summary>
	public static RoomDefinition Climb { get; } = new("Climb", AreaId.Crateria, new(18, 10), new(3, 9)) { QuakesAreSilent = true, };
	/// <summary>
	/// A size of (3, 2) gives 3 × 2 = 6 screens. Pit has no initializer, so the values it does not
	/// set come from RoomDefinition's defaults.
	/// </summary>
	public static RoomDefinition Pit { get; } = new("Pit", AreaId.Crateria, new(20, 18), new(3, 2));
	public static RoomDefinition ElevatorToBlueBrinstar { get; } = new("ElevatorToBlueBrinstar", AreaId.Crateria, new(23, 18), new(1, 1));
	/// <summary>
	/// BombTorizo sets QuakesAreSilent but not DoorTransition. Its doors therefore keep the default
	/// style, unlike Kraid, whose initializer sets ObjectsOnly. The two properties are independent,
	/// so setting one never implies the other.
	/// </summary>
	public static RoomDefinition BombTorizo { get; } = new("BombTorizo", AreaId.Crateria, new(25, 7), new(1, 1)) { QuakesAreSilent = true, };
	/// <summary>
	/// A size of (3, 1) gives 3 × 1 = 3 screens with no overrides. PreMapFlyway on the next line
	/// has the same size at a different position.
	/// </summary>
	public static RoomDefinition Flyway { get; } = new("Flyway", AreaId.Crateria, new(22, 7), new(3, 1));
	public static RoomDefinition PreMapFlyway { get; } = new("PreMapFlyway", AreaId.Crateria, new(20, 8), new(3, 1));
	/// <summary>
	/// ShallowestFall is set only on Terminator, PurpleShaft and UpperNorfairFarming. Every other
	/// room given a camera lead uses ShallowerFall, apart from Attic's explicit None.
	/// </summary>
	public static RoomDefinition Terminator { get; } = new("Terminator", AreaId.Crateria, new(12, 5), new(6, 3)) { CameraLead = RoomCameraLeads.ShallowestFall };
	/// <summary>
	/// Filed under AreaId.Crateria, like RedBrinstarElevator. The name alone says nothing about
	/// which area group this room falls into.
	/// </summary>
	public static RoomDefinition GreenBrinstarElevator { get; } = new("GreenBrinstarElevator", AreaId.Crateria, new(6, 9), new(1, 1));
	public static RoomDefinition LowerMushrooms { get; } = new("LowerMushrooms", AreaId.Crateria, new(7, 9), new(4, 1));
	/// <summary>
	/// A single-screen room with no overrides. The map rooms of other areas, such as
	/// GreenBrinstarMap, may differ: GreenBrinstarMap sets Dusty ground and this one does not.
	/// </summary>
	public static RoomDefinition CrateriaMap { get; } = new("CrateriaMap", AreaId.Crateria, new(23, 8), new(1, 1));
	/// <summary>
	/// Dusty is the only ground type outside the Wet family used in this file. It appears in
	/// Crateria, Brinstar and Tourian rooms alike.
	/// </summary>
	public static RoomDefinition GreenPiratesShaft { get; } = new("GreenPiratesShaft", AreaId.Crateria, new(11, 3), new(1, 7)) { Ground = RoomGroundDefinitions.Dusty };
	/// <summary>
	/// A size of (4, 8) gives 4 × 8 = 32 screens. This room sets no overrides even though Climb,
	/// declared just before it, sets QuakesAreSilent.
	/// </summary>
	public static RoomDefinition CrateriaSuper { get; } = new("CrateriaSuper", AreaId.Crateria, new(21, 10), new(4, 8));
	public static RoomDefinition FinalMissileBombway { get; } = new("FinalMissileBombway", AreaId.Crateria, new(17, 8), new(2, 1));
	public static RoomDefinition FinalMissile { get; } = new("FinalMissile", AreaId.Crateria, new(16, 8), new(1, 1));

	// Brinstar.
	public static RoomDefinition GreenBrinstarMainShaft { get; } = new("GreenBrinstarMainShaft", AreaId.Brinstar, new(9, 1), new(4, 12));
	/// <summary>
	/// A size of (2, 9) gives 2 × 9 = 18 screens. The Brinstar group begins with
	/// GreenBrinstarMainShaft on the previous line, and All lists the rooms in the same order.
	/// </summary>
	public static RoomDefinition SporeSpawnSuper { get; } = new("SporeSpawnSuper", AreaId.Brinstar, new(23, 2), new(2, 9));
	public static RoomDefinition BrinstarPreMap { get; } = new("BrinstarPreMap", AreaId.Brinstar, new(6, 5), new(3, 1));
	public static RoomDefinition EarlySupers { get; } = new("EarlySupers", AreaId.Brinstar, new(10, 4), new(3, 2));
	public static RoomDefinition BrinstarReserveTank { get; } = new("BrinstarReserveTank", AreaId.Brinstar, new(13, 5), new(2, 1));
	/// <summary>
	/// The trailing comma after the last assignment is allowed in a C# object initializer and
	/// changes nothing. Rooms with and without it build the same values.
	/// </summary>
	public static RoomDefinition GreenBrinstarMap { get; } = new("GreenBrinstarMap", AreaId.Brinstar, new(5, 5), new(1, 1)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition GreenBrinstarFirefleas { get; } = new("GreenBrinstarFirefleas", AreaId.Brinstar, new(6, 7), new(3, 2)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition GreenBrinstarMissileRefill { get; } = new("GreenBrinstarMissileRefill", AreaId.Brinstar, new(5, 8), new(1, 1)) { Ground = RoomGroundDefinitions.Dusty, };
	/// <summary>
	/// A size of (7, 7) gives 7 × 7 = 49 screens, with Dusty ground. Only Ground is overridden, so
	/// the camera lead and door style stay at their defaults.
	/// </summary>
	public static RoomDefinition Dachora { get; } = new("Dachora", AreaId.Brinstar, new(10, 7), new(7, 7)) { Ground = RoomGroundDefinitions.Dusty, };
	/// <summary>
	/// BigPink and BigPinkSaveRoom both use map position (15, 5) in Brinstar. A lookup keyed only
	/// on area and position would find two rooms here, so such a lookup has to allow for more than
	/// one match.
	/// </summary>
	public static RoomDefinition BigPink { get; } = new("BigPink", AreaId.Brinstar, new(15, 5), new(5, 10));
	public static RoomDefinition SporeSpawnKihunters { get; } = new("SporeSpawnKihunters", AreaId.Brinstar, new(19, 5), new(4, 1));
	/// <summary>
	/// SporeSpawn sets only Dusty ground. It keeps the default DoorTransition and QuakesAreSilent,
	/// unlike Kraid and the rooms that set QuakesAreSilent.
	/// </summary>
	public static RoomDefinition SporeSpawn { get; } = new("SporeSpawn", AreaId.Brinstar, new(22, 2), new(1, 3)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition PinkBrinstarPowerBombs { get; } = new("PinkBrinstarPowerBombs", AreaId.Brinstar, new(15, 8), new(2, 2));
	/// <summary>
	/// A size of (8, 4) gives 8 × 4 = 32 screens, with no overrides.
	/// </summary>
	public static RoomDefinition GreenHillZone { get; } = new("GreenHillZone", AreaId.Brinstar, new(19, 11), new(8, 4));
	/// <summary>
	/// MorphBall and HopperEnergyTank both use position (21, 9) in Brinstar, so position is not
	/// unique within an area. The two rooms differ in size: 8 × 3 = 24 screens here, against one
	/// screen for HopperEnergyTank.
	/// </summary>
	public static RoomDefinition MorphBall { get; } = new("MorphBall", AreaId.Brinstar, new(21, 9), new(8, 3));
	public static RoomDefinition ConstructionZone { get; } = new("ConstructionZone", AreaId.Brinstar, new(29, 11), new(1, 2));
	/// <summary>
	/// BlueBrinstarEnergyTank and BlueBrinstarBoulders both start at (30, 9). Their sizes are 3 × 3
	/// = 9 and 2 × 1 = 2 screens. Rooms are told apart by their name and instance, not by position.
	/// </summary>
	public static RoomDefinition BlueBrinstarEnergyTank { get; } = new("BlueBrinstarEnergyTank", AreaId.Brinstar, new(30, 9), new(3, 3));
	public static RoomDefinition NoobBridge { get; } = new("NoobBridge", AreaId.Brinstar, new(27, 14), new(6, 1));
	public static RoomDefinition GreenBrinstarBeetoms { get; } = new("GreenBrinstarBeetoms", AreaId.Brinstar, new(8, 11), new(1, 1));
	public static RoomDefinition EtecoonEnergyTank { get; } = new("EtecoonEnergyTank", AreaId.Brinstar, new(6, 11), new(5, 2));
	public static RoomDefinition EtecoonSuper { get; } = new("EtecoonSuper", AreaId.Brinstar, new(5, 11), new(1, 1));
	public static RoomDefinition DachoraEnergyRefill { get; } = new("DachoraEnergyRefill", AreaId.Brinstar, new(9, 13), new(1, 1));
	public static RoomDefinition SporeSpawnFarming { get; } = new("SporeSpawnFarming", AreaId.Brinstar, new(20, 10), new(3, 1));
	public static RoomDefinition WaterwayEnergyTank { get; } = new("WaterwayEnergyTank", AreaId.Brinstar, new(8, 14), new(7, 1));
	public static RoomDefinition FirstMissile { get; } = new("FirstMissile", AreaId.Brinstar, new(28, 12), new(1, 1));
	public static RoomDefinition PinkBrinstarHoppers { get; } = new("PinkBrinstarHoppers", AreaId.Brinstar, new(19, 8), new(2, 2));
	public static RoomDefinition HopperEnergyTank { get; } = new("HopperEnergyTank", AreaId.Brinstar, new(21, 9), new(1, 1));
	public static RoomDefinition BigPinkSaveRoom { get; } = new("BigPinkSaveRoom", AreaId.Brinstar, new(15, 5), new(1, 1));
	public static RoomDefinition BlueBrinstarBoulders { get; } = new("BlueBrinstarBoulders", AreaId.Brinstar, new(30, 9), new(2, 1));
	public static RoomDefinition BillyMays { get; } = new("BillyMays", AreaId.Brinstar, new(29, 9), new(1, 1));
	public static RoomDefinition GreenBrinstarSave { get; } = new("GreenBrinstarSave", AreaId.Brinstar, new(8, 6), new(1, 1));
	public static RoomDefinition EtecoonSave { get; } = new("EtecoonSave", AreaId.Brinstar, new(5, 12), new(1, 1));
	/// <summary>
	/// A size of (1, 10) gives 1 × 10 = 10 screens. No camera lead is set, so this room keeps the
	/// default, whereas RedBrinstarFirefleas on the next line sets ShallowerFall.
	/// </summary>
	public static RoomDefinition RedTower { get; } = new("RedTower", AreaId.Brinstar, new(33, 10), new(1, 10));
	/// <summary>
	/// This room sets ShallowerFall and leaves Ground at its default. WetWithShallowerFall would
	/// also have forced Wet ground, so the camera lead is set here directly instead.
	/// </summary>
	public static RoomDefinition RedBrinstarFirefleas { get; } = new("RedBrinstarFirefleas", AreaId.Brinstar, new(25, 16), new(8, 2)) { CameraLead = RoomCameraLeads.ShallowerFall };
	public static RoomDefinition XrayScope { get; } = new("XrayScope", AreaId.Brinstar, new(23, 16), new(2, 1));
	public static RoomDefinition Hellway { get; } = new("Hellway", AreaId.Brinstar, new(34, 10), new(3, 1));
	public static RoomDefinition Caterpillar { get; } = new("Caterpillar", AreaId.Brinstar, new(37, 5), new(3, 8));
	public static RoomDefinition BetaPowerBomb { get; } = new("BetaPowerBomb", AreaId.Brinstar, new(35, 8), new(2, 2));
	public static RoomDefinition AlphaPowerBomb { get; } = new("AlphaPowerBomb", AreaId.Brinstar, new(34, 12), new(3, 1));
	public static RoomDefinition SkreeBoost { get; } = new("SkreeBoost", AreaId.Brinstar, new(34, 19), new(2, 1));
	public static RoomDefinition BelowSpazer { get; } = new("BelowSpazer", AreaId.Brinstar, new(36, 18), new(2, 2));
	public static RoomDefinition Spazer { get; } = new("Spazer", AreaId.Brinstar, new(38, 18), new(1, 1));
	public static RoomDefinition WarehouseZeela { get; } = new("WarehouseZeela", AreaId.Brinstar, new(44, 19), new(2, 2));
	public static RoomDefinition WarehouseEnergyTank { get; } = new("WarehouseEnergyTank", AreaId.Brinstar, new(43, 20), new(1, 1));
	public static RoomDefinition WarehouseKihunter { get; } = new("WarehouseKihunter", AreaId.Brinstar, new(45, 19), new(4, 2));
	/// <summary>
	/// A size of (6, 1) gives 6 × 1 = 6 screens. Unlike Kraid, MiniKraid keeps the default door
	/// transition, because DoorTransition is set per room and never inferred from a name.
	/// </summary>
	public static RoomDefinition MiniKraid { get; } = new("MiniKraid", AreaId.Brinstar, new(47, 20), new(6, 1));
	public static RoomDefinition KraidEyeDoor { get; } = new("KraidEyeDoor", AreaId.Brinstar, new(53, 19), new(2, 2));
	/// <summary>
	/// Five rooms here use ObjectsOnly door transitions: Kraid, Crocomire, Draygon, CeresElevator
	/// and CeresRidley. Every other room keeps the style RoomDefinition gives by default.
	/// </summary>
	public static RoomDefinition Kraid { get; } = new("Kraid", AreaId.Brinstar, new(55, 19), new(2, 2)) { DoorTransition = RoomDoorTransitionStyle.ObjectsOnly, };
	/// <summary>
	/// The area argument is Crateria even though this room is declared among Brinstar rooms and
	/// listed in All's Brinstar group. Grouping by AreaId places it in Crateria; the position in
	/// the file and in All has no bearing on the area.
	/// </summary>
	public static RoomDefinition StatuesHallway { get; } = new("StatuesHallway", AreaId.Crateria, new(12, 9), new(5, 1));
	public static RoomDefinition RedTowerRefill { get; } = new("RedTowerRefill", AreaId.Brinstar, new(32, 19), new(1, 1));
	public static RoomDefinition KraidRefill { get; } = new("KraidRefill", AreaId.Brinstar, new(54, 19), new(1, 1));
	/// <summary>
	/// Statues sets XrayRevealsNoBlocks alone, leaving XrayHidesBackground at its default. Like
	/// StatuesHallway, its area argument is Crateria despite where it is declared.
	/// </summary>
	public static RoomDefinition Statues { get; } = new("Statues", AreaId.Crateria, new(17, 9), new(1, 2)) { XrayRevealsNoBlocks = true, };
	public static RoomDefinition WarehouseEntrance { get; } = new("WarehouseEntrance", AreaId.Brinstar, new(41, 19), new(3, 2));
	/// <summary>
	/// A single screen with no overrides. Adding a property such as DoorTransition would change
	/// only this instance, since each room is built by its own constructor call.
	/// </summary>
	public static RoomDefinition VariaSuit { get; } = new("VariaSuit", AreaId.Brinstar, new(57, 20), new(1, 1));
	public static RoomDefinition WarehouseSave { get; } = new("WarehouseSave", AreaId.Brinstar, new(49, 19), new(1, 1));
	public static RoomDefinition RedBrinstarSave { get; } = new("RedBrinstarSave", AreaId.Brinstar, new(38, 9), new(1, 1));

	// Norfair.
	public static RoomDefinition IceBeamAcid { get; } = new("IceBeamAcid", AreaId.Norfair, new(4, 4), new(2, 1));
	/// <summary>
	/// A size of (3, 2) gives 3 × 2 = 6 screens. Norfair rooms set no Ground in this file, so every
	/// one of them uses RoomDefinition's default ground.
	/// </summary>
	public static RoomDefinition Cathedral { get; } = new("Cathedral", AreaId.Norfair, new(14, 4), new(3, 2));
	public static RoomDefinition CathedralEntrance { get; } = new("CathedralEntrance", AreaId.Norfair, new(11, 4), new(3, 2));
	public static RoomDefinition BusinessCenter { get; } = new("BusinessCenter", AreaId.Norfair, new(10, 1), new(1, 7));
	/// <summary>
	/// IceBeamGate and IceBeamSnake both start at (3, 2). Their sizes are 7 × 4 = 28 and 2 × 3 = 6
	/// screens.
	/// </summary>
	public static RoomDefinition IceBeamGate { get; } = new("IceBeamGate", AreaId.Norfair, new(3, 2), new(7, 4));
	public static RoomDefinition IceBeamTutorial { get; } = new("IceBeamTutorial", AreaId.Norfair, new(4, 2), new(2, 1));
	public static RoomDefinition IceBeam { get; } = new("IceBeam", AreaId.Norfair, new(5, 3), new(1, 1));
	public static RoomDefinition IceBeamSnake { get; } = new("IceBeamSnake", AreaId.Norfair, new(3, 2), new(2, 3));
	public static RoomDefinition CrumbleShaft { get; } = new("CrumbleShaft", AreaId.Norfair, new(2, 5), new(1, 4));
	/// <summary>
	/// A size of (13, 3) gives 13 × 3 = 39 screens. There are no overrides, so the camera lead
	/// stays at the default, unlike several of the Crocomire-area rooms that follow.
	/// </summary>
	public static RoomDefinition CrocomireSpeedway { get; } = new("CrocomireSpeedway", AreaId.Norfair, new(3, 8), new(13, 3));
	/// <summary>
	/// Crocomire sets ObjectsOnly door transitions but not QuakesAreSilent. The two properties are
	/// separate, and each boss room here picks its own combination.
	/// </summary>
	public static RoomDefinition Crocomire { get; } = new("Crocomire", AreaId.Norfair, new(12, 11), new(8, 1)) { DoorTransition = RoomDoorTransitionStyle.ObjectsOnly, };
	public static RoomDefinition HiJumpBoots { get; } = new("HiJumpBoots", AreaId.Norfair, new(7, 7), new(1, 1));
	/// <summary>
	/// There is no trailing comma before the closing brace here, while some rooms have one. Both
	/// forms compile to the same initializer.
	/// </summary>
	public static RoomDefinition CrocomireEscape { get; } = new("CrocomireEscape", AreaId.Norfair, new(11, 7), new(4, 2)) { CameraLead = RoomCameraLeads.ShallowerFall};
	public static RoomDefinition HiJumpEnergyTank { get; } = new("HiJumpEnergyTank", AreaId.Norfair, new(8, 6), new(2, 2));
	/// <summary>
	/// PostCrocomireFarming is one of a run of Norfair rooms that set ShallowerFall one by one.
	/// None of them uses WetWithShallowerFall, because that helper would also set Ground to Wet.
	/// </summary>
	public static RoomDefinition PostCrocomireFarming { get; } = new("PostCrocomireFarming", AreaId.Norfair, new(10, 11), new(2, 2)) { CameraLead = RoomCameraLeads.ShallowerFall};
	public static RoomDefinition PostCrocomireSave { get; } = new("PostCrocomireSave", AreaId.Norfair, new(12, 12), new(1, 1));
	public static RoomDefinition PostCrocomirePowerBombs { get; } = new("PostCrocomirePowerBombs", AreaId.Norfair, new(9, 11), new(1, 1));
	public static RoomDefinition PostCrocomireShaft { get; } = new("PostCrocomireShaft", AreaId.Norfair, new(10, 13), new(1, 5)) { CameraLead = RoomCameraLeads.ShallowerFall};
	public static RoomDefinition PostCrocomireMissile { get; } = new("PostCrocomireMissile", AreaId.Norfair, new(11, 16), new(4, 1));
	public static RoomDefinition GrappleTutorial3 { get; } = new("GrappleTutorial3", AreaId.Norfair, new(7, 13), new(3, 2)) { CameraLead = RoomCameraLeads.ShallowerFall};
	/// <summary>
	/// A size of (8, 3) gives 8 × 3 = 24 screens, with ShallowerFall as its only override.
	/// </summary>
	public static RoomDefinition PostCrocomireJump { get; } = new("PostCrocomireJump", AreaId.Norfair, new(4, 16), new(8, 3)) { CameraLead = RoomCameraLeads.ShallowerFall};
	public static RoomDefinition GrappleTutorial2 { get; } = new("GrappleTutorial2", AreaId.Norfair, new(6, 13), new(1, 3)) { CameraLead = RoomCameraLeads.ShallowerFall};
	/// <summary>
	/// GrappleTutorial1 sets no camera lead, while GrappleTutorial2 and GrappleBeam, declared
	/// around it, both set ShallowerFall. Each room's lead is written out separately, so giving
	/// this one the same lead needs its own initializer.
	/// </summary>
	public static RoomDefinition GrappleTutorial1 { get; } = new("GrappleTutorial1", AreaId.Norfair, new(4, 15), new(2, 1));
	public static RoomDefinition GrappleBeam { get; } = new("GrappleBeam", AreaId.Norfair, new(3, 15), new(1, 4)) { CameraLead = RoomCameraLeads.ShallowerFall};
	public static RoomDefinition NorfairReserveTank { get; } = new("NorfairReserveTank", AreaId.Norfair, new(18, 3), new(2, 1));
	public static RoomDefinition GreenBubblesMissiles { get; } = new("GreenBubblesMissiles", AreaId.Norfair, new(20, 3), new(2, 1));
	public static RoomDefinition BubbleMountain { get; } = new("BubbleMountain", AreaId.Norfair, new(22, 3), new(2, 4)) { CameraLead = RoomCameraLeads.ShallowerFall, };
	/// <summary>
	/// A size of (12, 2) gives 12 × 2 = 24 screens, with no overrides.
	/// </summary>
	public static RoomDefinition SpeedBoosterHall { get; } = new("SpeedBoosterHall", AreaId.Norfair, new(25, 2), new(12, 2));
	public static RoomDefinition SpeedBooster { get; } = new("SpeedBooster", AreaId.Norfair, new(37, 3), new(1, 1));
	public static RoomDefinition SingleChamber { get; } = new("SingleChamber", AreaId.Norfair, new(24, 4), new(6, 4));
	public static RoomDefinition DoubleChamber { get; } = new("DoubleChamber", AreaId.Norfair, new(25, 5), new(4, 2)) { CameraLead = RoomCameraLeads.ShallowerFall, };
	public static RoomDefinition WaveBeam { get; } = new("WaveBeam", AreaId.Norfair, new(29, 5), new(1, 1));
	public static RoomDefinition SpikyPlatformsTunnel { get; } = new("SpikyPlatformsTunnel", AreaId.Norfair, new(25, 7), new(4, 1));
	public static RoomDefinition Volcano { get; } = new("Volcano", AreaId.Norfair, new(27, 7), new(3, 3));
	public static RoomDefinition KronicBoost { get; } = new("KronicBoost", AreaId.Norfair, new(25, 9), new(2, 3));
	public static RoomDefinition MagdolliteTunnel { get; } = new("MagdolliteTunnel", AreaId.Norfair, new(23, 9), new(3, 1));
	/// <summary>
	/// PurpleShaft uses ShallowestFall, the same as UpperNorfairFarming, while nearby Norfair rooms
	/// such as DoubleChamber use ShallowerFall.
	/// </summary>
	public static RoomDefinition PurpleShaft { get; } = new("PurpleShaft", AreaId.Norfair, new(22, 7), new(1, 3)) { CameraLead = RoomCameraLeads.ShallowestFall};
	public static RoomDefinition LavaDive { get; } = new("LavaDive", AreaId.Norfair, new(22, 11), new(4, 3));
	/// <summary>
	/// AreaId.Norfair is used here and for the rest of the Norfair group, including Ridley,
	/// GoldenTorizo and LowerNorfairSave. This file has no separate area value for them, so
	/// filtering by area cannot split them off from the other Norfair rooms.
	/// </summary>
	public static RoomDefinition LowerNorfairElevator { get; } = new("LowerNorfairElevator", AreaId.Norfair, new(21, 11), new(1, 1));
	public static RoomDefinition UpperNorfairFarming { get; } = new("UpperNorfairFarming", AreaId.Norfair, new(20, 6), new(2, 2)) { CameraLead = RoomCameraLeads.ShallowestFall, };
	public static RoomDefinition RisingTide { get; } = new("RisingTide", AreaId.Norfair, new(17, 5), new(5, 1));
	public static RoomDefinition AcidSnakesTunnel { get; } = new("AcidSnakesTunnel", AreaId.Norfair, new(16, 10), new(4, 1));
	public static RoomDefinition SpikyAcidSnakesTunnel { get; } = new("SpikyAcidSnakesTunnel", AreaId.Norfair, new(21, 10), new(4, 1));
	/// <summary>
	/// Position (20, 10) is also used by Aqueduct in Maridia and TourianFirst in Tourian. A
	/// position means something only together with its area, and even then it may be shared, as
	/// BigPink shows.
	/// </summary>
	public static RoomDefinition UpperNorfairRefill { get; } = new("UpperNorfairRefill", AreaId.Norfair, new(20, 10), new(1, 1));
	public static RoomDefinition PurpleFarming { get; } = new("PurpleFarming", AreaId.Norfair, new(23, 8), new(1, 1));
	public static RoomDefinition BatCave { get; } = new("BatCave", AreaId.Norfair, new(24, 2), new(1, 2));
	public static RoomDefinition NorfairMap { get; } = new("NorfairMap", AreaId.Norfair, new(9, 5), new(1, 1));
	public static RoomDefinition BubbleMountainSave { get; } = new("BubbleMountainSave", AreaId.Norfair, new(21, 4), new(1, 1));
	public static RoomDefinition FrogSpeedway { get; } = new("FrogSpeedway", AreaId.Norfair, new(12, 6), new(8, 1));
	public static RoomDefinition RedPirateShaft { get; } = new("RedPirateShaft", AreaId.Norfair, new(19, 7), new(1, 3));
	public static RoomDefinition FrogSave { get; } = new("FrogSave", AreaId.Norfair, new(11, 6), new(1, 1));
	public static RoomDefinition CrocomireSave { get; } = new("CrocomireSave", AreaId.Norfair, new(16, 9), new(1, 1));
	public static RoomDefinition LowerNorfairElevatorSave { get; } = new("LowerNorfairElevatorSave", AreaId.Norfair, new(20, 11), new(1, 1));
	public static RoomDefinition AcidStatue { get; } = new("AcidStatue", AreaId.Norfair, new(15, 14), new(3, 3)) { CameraLead = RoomCameraLeads.ShallowerFall, };
	/// <summary>
	/// A size of (8, 3) gives 8 × 3 = 24 screens, with no overrides.
	/// </summary>
	public static RoomDefinition MainHall { get; } = new("MainHall", AreaId.Norfair, new(17, 12), new(8, 3));
	public static RoomDefinition GoldenTorizo { get; } = new("GoldenTorizo", AreaId.Norfair, new(18, 16), new(2, 2));
	public static RoomDefinition FastRipper { get; } = new("FastRipper", AreaId.Norfair, new(21, 15), new(4, 1));
	public static RoomDefinition GoldenTorizoEnergyRefill { get; } = new("GoldenTorizoEnergyRefill", AreaId.Norfair, new(21, 16), new(1, 1));
	/// <summary>
	/// Ridley sets QuakesAreSilent but, unlike Kraid, Crocomire and Draygon, keeps the default door
	/// transition.
	/// </summary>
	public static RoomDefinition Ridley { get; } = new("Ridley", AreaId.Norfair, new(23, 17), new(1, 2)) { QuakesAreSilent = true };
	public static RoomDefinition LowerNorfairFarming { get; } = new("LowerNorfairFarming", AreaId.Norfair, new(24, 17), new(3, 1));
	public static RoomDefinition FastPillarsSetup { get; } = new("FastPillarsSetup", AreaId.Norfair, new(25, 13), new(1, 3));
	/// <summary>
	/// A size of (4, 4) gives 4 × 4 = 16 screens, with no overrides.
	/// </summary>
	public static RoomDefinition MickeyMouse { get; } = new("MickeyMouse", AreaId.Norfair, new(26, 10), new(4, 4));
	/// <summary>
	/// Pillar is a Norfair room that sets QuakesAreSilent without any boss name, which shows that
	/// the flag is set room by room and not by any naming rule.
	/// </summary>
	public static RoomDefinition Pillar { get; } = new("Pillar", AreaId.Norfair, new(26, 15), new(4, 1)) { QuakesAreSilent = true, };
	public static RoomDefinition Plowerhouse { get; } = new("Plowerhouse", AreaId.Norfair, new(27, 17), new(3, 1));
	public static RoomDefinition WorstRoomInTheGame { get; } = new("WorstRoomInTheGame", AreaId.Norfair, new(30, 10), new(1, 6));
	public static RoomDefinition Amphitheatre { get; } = new("Amphitheatre", AreaId.Norfair, new(31, 10), new(4, 5));
	public static RoomDefinition LowerNorfairSpringBallMaze { get; } = new("LowerNorfairSpringBallMaze", AreaId.Norfair, new(33, 6), new(5, 2));
	public static RoomDefinition LowerNorfairEscapePowerBombs { get; } = new("LowerNorfairEscapePowerBombs", AreaId.Norfair, new(37, 7), new(1, 1));
	public static RoomDefinition RedKihunterShaft { get; } = new("RedKihunterShaft", AreaId.Norfair, new(35, 10), new(3, 5));
	/// <summary>
	/// A size of (6, 3) gives 6 × 3 = 18 screens, with no overrides.
	/// </summary>
	public static RoomDefinition Wasteland { get; } = new("Wasteland", AreaId.Norfair, new(32, 15), new(6, 3));
	public static RoomDefinition MetalPirates { get; } = new("MetalPirates", AreaId.Norfair, new(30, 17), new(3, 1));
	public static RoomDefinition ThreeMusketeers { get; } = new("ThreeMusketeers", AreaId.Norfair, new(29, 4), new(4, 3));
	public static RoomDefinition RidleyEnergyTank { get; } = new("RidleyEnergyTank", AreaId.Norfair, new(22, 18), new(1, 1));
	public static RoomDefinition ScrewAttack { get; } = new("ScrewAttack", AreaId.Norfair, new(20, 15), new(1, 3));
	public static RoomDefinition LowerNorfairFireflea { get; } = new("LowerNorfairFireflea", AreaId.Norfair, new(35, 7), new(3, 6));
	public static RoomDefinition LowerNorfairSave { get; } = new("LowerNorfairSave", AreaId.Norfair, new(36, 13), new(1, 1));

	// Wrecked Ship.
	public static RoomDefinition BowlingAlley { get; } = new("BowlingAlley", AreaId.WreckedShip, new(10, 12), new(6, 3));
	/// <summary>
	/// A size of (4, 1) gives 4 × 1 = 4 screens. Wrecked Ship rooms set no Ground here, so they all
	/// take RoomDefinition's default.
	/// </summary>
	public static RoomDefinition WreckedShipEntrance { get; } = new("WreckedShipEntrance", AreaId.WreckedShip, new(12, 15), new(4, 1));
	/// <summary>
	/// CameraLead is set to None explicitly rather than left unset. Dropping the line would give
	/// this room whatever default RoomDefinition has, which need not be None.
	/// </summary>
	public static RoomDefinition Attic { get; } = new("Attic", AreaId.WreckedShip, new(12, 11), new(7, 1)) { CameraLead = RoomCameraLeads.None};
	public static RoomDefinition AssemblyLine { get; } = new("AssemblyLine", AreaId.WreckedShip, new(19, 11), new(3, 1));
	/// <summary>
	/// A size of (6, 8) gives 6 × 8 = 48 screens. Even so, it sets no camera lead, unlike
	/// WreckedShipEnergyTank.
	/// </summary>
	public static RoomDefinition WreckedShipMainShaft { get; } = new("WreckedShipMainShaft", AreaId.WreckedShip, new(12, 12), new(6, 8));
	public static RoomDefinition SpikyDeath { get; } = new("SpikyDeath", AreaId.WreckedShip, new(19, 16), new(2, 1));
	public static RoomDefinition ElectricDeath { get; } = new("ElectricDeath", AreaId.WreckedShip, new(21, 14), new(1, 3));
	/// <summary>
	/// The initializer here spans several lines but builds the same value as a one-line form. Only
	/// CameraLead changes, and Ground stays at its default.
	/// </summary>
	public static RoomDefinition WreckedShipEnergyTank { get; } = new("WreckedShipEnergyTank", AreaId.WreckedShip, new(18, 14), new(3, 2))
	{
		CameraLead = RoomCameraLeads.ShallowerFall,
	};
	public static RoomDefinition Basement { get; } = new("Basement", AreaId.WreckedShip, new(14, 20), new(5, 1));
	public static RoomDefinition WreckedShipMap { get; } = new("WreckedShipMap", AreaId.WreckedShip, new(13, 20), new(1, 1));
	/// <summary>
	/// Phantoon has no initializer, so its door transition and quake setting are both defaults.
	/// That sets it apart from Kraid, Crocomire and Draygon, which each set ObjectsOnly.
	/// </summary>
	public static RoomDefinition Phantoon { get; } = new("Phantoon", AreaId.WreckedShip, new(19, 20), new(1, 1));
	public static RoomDefinition SpongeBath { get; } = new("SpongeBath", AreaId.WreckedShip, new(17, 16), new(2, 1));
	public static RoomDefinition WreckedShipWestSuper { get; } = new("WreckedShipWestSuper", AreaId.WreckedShip, new(15, 18), new(1, 1));
	public static RoomDefinition WreckedShipEastSuper { get; } = new("WreckedShipEastSuper", AreaId.WreckedShip, new(18, 18), new(4, 1));
	public static RoomDefinition GravitySuit { get; } = new("GravitySuit", AreaId.WreckedShip, new(10, 14), new(1, 1));
	public static RoomDefinition WreckedShipSave { get; } = new("WreckedShipSave", AreaId.WreckedShip, new(17, 15), new(1, 1));

	// Maridia.
	public static RoomDefinition GlassTunnelSave { get; } = new("GlassTunnelSave", AreaId.Maridia, new(12, 20), new(1, 1));
	/// <summary>
	/// Only Statues and GlassTunnel set X-ray flags in this file, and only GlassTunnel sets both of
	/// them. Each flag is independent, so removing one leaves the other in effect.
	/// </summary>
	public static RoomDefinition GlassTunnel { get; } = new("GlassTunnel", AreaId.Maridia, new(11, 18), new(1, 3))
	{
		XrayHidesBackground = true,
		XrayRevealsNoBlocks = true,
	};
	/// <summary>
	/// No room in the Maridia group sets Ground, so every Maridia room carries RoomDefinition's
	/// default ground. The Wet values used in Crateria are never applied here.
	/// </summary>
	public static RoomDefinition WestTunnel { get; } = new("WestTunnel", AreaId.Maridia, new(10, 19), new(1, 1));
	public static RoomDefinition EastTunnel { get; } = new("EastTunnel", AreaId.Maridia, new(12, 18), new(4, 2));
	/// <summary>
	/// A size of (3, 8) gives 3 × 8 = 24 screens, with no overrides.
	/// </summary>
	public static RoomDefinition MainStreet { get; } = new("MainStreet", AreaId.Maridia, new(10, 10), new(3, 8));
	public static RoomDefinition FishTank { get; } = new("FishTank", AreaId.Maridia, new(13, 14), new(4, 3));
	public static RoomDefinition MamaTurtle { get; } = new("MamaTurtle", AreaId.Maridia, new(17, 13), new(3, 4));
	public static RoomDefinition CrabTunnel { get; } = new("CrabTunnel", AreaId.Maridia, new(12, 17), new(4, 1));
	/// <summary>
	/// A size of (6, 4) gives 6 × 4 = 24 screens. MtEverest is the first of the Maridia rooms that
	/// set ShallowerFall, each in its own initializer.
	/// </summary>
	public static RoomDefinition MtEverest { get; } = new("MtEverest", AreaId.Maridia, new(12, 10), new(6, 4)) { CameraLead = RoomCameraLeads.ShallowerFall, };
	public static RoomDefinition RedFish { get; } = new("RedFish", AreaId.Maridia, new(12, 8), new(3, 2));
	public static RoomDefinition WateringHole { get; } = new("WateringHole", AreaId.Maridia, new(12, 5), new(2, 3));
	public static RoomDefinition NorthwestMaridiaBug { get; } = new("NorthwestMaridiaBug", AreaId.Maridia, new(14, 5), new(4, 2));
	public static RoomDefinition CrabShaft { get; } = new("CrabShaft", AreaId.Maridia, new(18, 8), new(2, 4));
	public static RoomDefinition PseudoPlasmaSpark { get; } = new("PseudoPlasmaSpark", AreaId.Maridia, new(18, 5), new(4, 3));
	public static RoomDefinition CrabHole { get; } = new("CrabHole", AreaId.Maridia, new(16, 17), new(1, 2));
	public static RoomDefinition WestSandHallTunnel { get; } = new("WestSandHallTunnel", AreaId.Maridia, new(17, 17), new(1, 1));
	public static RoomDefinition PlasmaTutorial { get; } = new("PlasmaTutorial", AreaId.Maridia, new(26, 1), new(1, 1));
	public static RoomDefinition Plasma { get; } = new("Plasma", AreaId.Maridia, new(27, 1), new(2, 3));
	public static RoomDefinition ThreadTheNeedle { get; } = new("ThreadTheNeedle", AreaId.Maridia, new(27, 6), new(7, 1));
	public static RoomDefinition MaridiaElevator { get; } = new("MaridiaElevator", AreaId.Maridia, new(34, 1), new(1, 6));
	public static RoomDefinition PlasmaSpark { get; } = new("PlasmaSpark", AreaId.Maridia, new(22, 3), new(4, 6));
	public static RoomDefinition Kassiuz { get; } = new("Kassiuz", AreaId.Maridia, new(25, 1), new(1, 4));
	public static RoomDefinition MaridiaMap { get; } = new("MaridiaMap", AreaId.Maridia, new(17, 18), new(1, 1));
	public static RoomDefinition ForgottenHighwaySave { get; } = new("ForgottenHighwaySave", AreaId.Maridia, new(35, 5), new(1, 1));
	/// <summary>
	/// A size of (1, 10) gives 1 × 10 = 10 screens, the same count as RedTower, with no overrides.
	/// </summary>
	public static RoomDefinition Toilet { get; } = new("Toilet", AreaId.Maridia, new(22, 6), new(1, 10));
	public static RoomDefinition BugSandHole { get; } = new("BugSandHole", AreaId.Maridia, new(26, 6), new(1, 1));
	public static RoomDefinition WestSandHall { get; } = new("WestSandHall", AreaId.Maridia, new(18, 17), new(4, 1));
	public static RoomDefinition Oasis { get; } = new("Oasis", AreaId.Maridia, new(22, 16), new(1, 2));
	public static RoomDefinition EastSandHall { get; } = new("EastSandHall", AreaId.Maridia, new(23, 17), new(3, 1));
	public static RoomDefinition WestSandHole { get; } = new("WestSandHole", AreaId.Maridia, new(20, 15), new(2, 2));
	public static RoomDefinition EastSandHole { get; } = new("EastSandHole", AreaId.Maridia, new(23, 15), new(2, 2));
	public static RoomDefinition WestAqueductQuicksand { get; } = new("WestAqueductQuicksand", AreaId.Maridia, new(21, 13), new(1, 2));
	public static RoomDefinition EastAqueductQuicksand { get; } = new("EastAqueductQuicksand", AreaId.Maridia, new(23, 13), new(1, 2));
	/// <summary>
	/// Aqueduct sets ShallowerFall directly rather than through WetWithShallowerFall, so its Ground
	/// stays at the default instead of becoming Wet.
	/// </summary>
	public static RoomDefinition Aqueduct { get; } = new("Aqueduct", AreaId.Maridia, new(20, 10), new(6, 3)) { CameraLead = RoomCameraLeads.ShallowerFall };
	public static RoomDefinition Butterfly { get; } = new("Butterfly", AreaId.Maridia, new(26, 8), new(1, 1));
	public static RoomDefinition BotwoonHallway { get; } = new("BotwoonHallway", AreaId.Maridia, new(20, 9), new(4, 1));
	public static RoomDefinition Pants { get; } = new("Pants", AreaId.Maridia, new(26, 14), new(2, 4));
	public static RoomDefinition EastPants { get; } = new("EastPants", AreaId.Maridia, new(27, 15), new(1, 3));
	public static RoomDefinition Springball { get; } = new("Springball", AreaId.Maridia, new(32, 16), new(2, 2));
	public static RoomDefinition BelowBotwoonEnergyTank { get; } = new("BelowBotwoonEnergyTank", AreaId.Maridia, new(26, 11), new(4, 1));
	/// <summary>
	/// A size of (7, 2) gives 7 × 2 = 14 screens, with ShallowerFall and no ground change.
	/// </summary>
	public static RoomDefinition Colosseum { get; } = new("Colosseum", AreaId.Maridia, new(34, 7), new(7, 2)) { CameraLead = RoomCameraLeads.ShallowerFall };
	public static RoomDefinition AqueductSave { get; } = new("AqueductSave", AreaId.Maridia, new(19, 12), new(1, 1));
	public static RoomDefinition ThePrecious { get; } = new("ThePrecious", AreaId.Maridia, new(41, 8), new(2, 3)) { CameraLead = RoomCameraLeads.ShallowerFall };
	public static RoomDefinition BotwoonEnergyTank { get; } = new("BotwoonEnergyTank", AreaId.Maridia, new(26, 9), new(7, 1));
	public static RoomDefinition DraygonSave { get; } = new("DraygonSave", AreaId.Maridia, new(41, 7), new(1, 1));
	public static RoomDefinition MaridiaMissileRefill { get; } = new("MaridiaMissileRefill", AreaId.Maridia, new(38, 9), new(1, 1));
	public static RoomDefinition PlasmaBeachQuicksand { get; } = new("PlasmaBeachQuicksand", AreaId.Maridia, new(26, 7), new(1, 1));
	public static RoomDefinition BotwoonQuicksand { get; } = new("BotwoonQuicksand", AreaId.Maridia, new(28, 10), new(2, 1));
	public static RoomDefinition Shaktool { get; } = new("Shaktool", AreaId.Maridia, new(28, 16), new(4, 1));
	public static RoomDefinition HalfieClimb { get; } = new("HalfieClimb", AreaId.Maridia, new(33, 7), new(5, 3));
	public static RoomDefinition Botwoon { get; } = new("Botwoon", AreaId.Maridia, new(24, 9), new(2, 1));
	public static RoomDefinition SpaceJump { get; } = new("SpaceJump", AreaId.Maridia, new(38, 11), new(1, 1));
	public static RoomDefinition MaridiaEnergyRefill { get; } = new("MaridiaEnergyRefill", AreaId.Maridia, new(42, 7), new(1, 1));
	public static RoomDefinition WestCactusAlley { get; } = new("WestCactusAlley", AreaId.Maridia, new(27, 7), new(1, 2));
	public static RoomDefinition EastCactusAlley { get; } = new("EastCactusAlley", AreaId.Maridia, new(28, 7), new(5, 2));
	/// <summary>
	/// Draygon is the only Maridia room that sets a DoorTransition. Botwoon, also in this group,
	/// keeps the default style.
	/// </summary>
	public static RoomDefinition Draygon { get; } = new("Draygon", AreaId.Maridia, new(39, 10), new(2, 2)) { DoorTransition = RoomDoorTransitionStyle.ObjectsOnly, };

	// Tourian.
	public static RoomDefinition TourianFirst { get; } = new("TourianFirst", AreaId.Tourian, new(20, 10), new(1, 4));
	/// <summary>
	/// Metroids1 to Metroids4 differ only in their constructor arguments. Sizes (6, 1) and (1, 2)
	/// alternate: 6, 2, 6 and 2 screens in turn.
	/// </summary>
	public static RoomDefinition Metroids1 { get; } = new("Metroids1", AreaId.Tourian, new(14, 13), new(6, 1));
	public static RoomDefinition Metroids2 { get; } = new("Metroids2", AreaId.Tourian, new(13, 13), new(1, 2));
	public static RoomDefinition Metroids3 { get; } = new("Metroids3", AreaId.Tourian, new(14, 14), new(6, 1));
	public static RoomDefinition Metroids4 { get; } = new("Metroids4", AreaId.Tourian, new(20, 14), new(1, 2));
	/// <summary>
	/// Five Tourian rooms set Dusty: BlueHopper, DustTorizo, BigBoy, Seaweed and TourianEyeDoor.
	/// The rest keep the default ground.
	/// </summary>
	public static RoomDefinition BlueHopper { get; } = new("BlueHopper", AreaId.Tourian, new(19, 16), new(2, 1)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition DustTorizo { get; } = new("DustTorizo", AreaId.Tourian, new(17, 16), new(2, 1)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition BigBoy { get; } = new("BigBoy", AreaId.Tourian, new(13, 16), new(4, 1)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition Seaweed { get; } = new("Seaweed", AreaId.Tourian, new(12, 16), new(1, 2)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition TourianRecharge { get; } = new("TourianRecharge", AreaId.Tourian, new(11, 17), new(1, 1));
	/// <summary>
	/// MotherBrain sets QuakesAreSilent and keeps the default door transition, unlike the Ceres
	/// rooms listed later that set ObjectsOnly.
	/// </summary>
	public static RoomDefinition MotherBrain { get; } = new("MotherBrain", AreaId.Tourian, new(13, 19), new(4, 1)) { QuakesAreSilent = true, };
	public static RoomDefinition TourianEyeDoor { get; } = new("TourianEyeDoor", AreaId.Tourian, new(13, 17), new(4, 1)) { Ground = RoomGroundDefinitions.Dusty, };
	public static RoomDefinition RinkaShaft { get; } = new("RinkaShaft", AreaId.Tourian, new(17, 17), new(1, 3));
	public static RoomDefinition MotherBrainSave { get; } = new("MotherBrainSave", AreaId.Tourian, new(16, 18), new(1, 1));
	public static RoomDefinition TourianEscape1 { get; } = new("TourianEscape1", AreaId.Tourian, new(11, 19), new(2, 1));
	public static RoomDefinition TourianEscape2 { get; } = new("TourianEscape2", AreaId.Tourian, new(11, 20), new(1, 2));
	public static RoomDefinition TourianEscape3 { get; } = new("TourianEscape3", AreaId.Tourian, new(12, 20), new(6, 2));
	/// <summary>
	/// A size of (3, 6) gives 3 × 6 = 18 screens. Among the four escape rooms, only this one sets
	/// QuakesAreSilent.
	/// </summary>
	public static RoomDefinition TourianEscape4 { get; } = new("TourianEscape4", AreaId.Tourian, new(18, 17), new(3, 6)) { QuakesAreSilent = true, };
	public static RoomDefinition UpperTourianSave { get; } = new("UpperTourianSave", AreaId.Tourian, new(21, 13), new(1, 1));

	// Ceres.
	public static RoomDefinition CeresElevator { get; } = new("CeresElevator", AreaId.Ceres, new(12, 14), new(1, 3)) { DoorTransition = RoomDoorTransitionStyle.ObjectsOnly, };
	/// <summary>
	/// FallingTile has no overrides. In Ceres, only the elevator and CeresRidley change their door
	/// style.
	/// </summary>
	public static RoomDefinition FallingTile { get; } = new("FallingTile", AreaId.Ceres, new(13, 16), new(2, 1));
	public static RoomDefinition MagnetStairs { get; } = new("MagnetStairs", AreaId.Ceres, new(15, 16), new(1, 2));
	public static RoomDefinition DeadScientist { get; } = new("DeadScientist", AreaId.Ceres, new(16, 17), new(2, 1));
	public static RoomDefinition CeresRidleyHallway { get; } = new("CeresRidleyHallway", AreaId.Ceres, new(18, 17), new(2, 1));
	/// <summary>
	/// Ceres is the only area in which two rooms set ObjectsOnly. In every other area that uses it,
	/// only one room does: Kraid, Crocomire or Draygon.
	/// </summary>
	public static RoomDefinition CeresRidley { get; } = new("CeresRidley", AreaId.Ceres, new(20, 17), new(1, 1)) { DoorTransition = RoomDoorTransitionStyle.ObjectsOnly };

	/// <summary>
	/// Static auto-property initializers and this field run in the order they appear in the file.
	/// This array must therefore stay below every room it lists; placed above them, each entry
	/// would be captured as null. Each property initializer runs once, so every element here is the
	/// same instance its property returns, and comparing by reference between the two holds. The
	/// list follows declaration order, area by area. A new room needs both a property above and an
	/// entry here in its area's group, or it is absent from All.
	/// </summary>
	internal static readonly RoomDefinition[] All =
	[
		// Crateria.
		LandingSite,
		GauntletEntrance,
		Parlor,
		CrateriaPowerBombs,
		CrateriaSave,
		WestOcean,
		BowlingAlleyPath,
		CrateriaKihunter,
		ForgottenHighwayElevator,
		EastOcean,
		ForgottenHighwayKagos,
		CrabMaze,
		ForgottenHighwayElbow,
		CrateriaTube,
		Moat,
		RedBrinstarElevator,
		GauntletEnergyTank,
		PreBowling,
		Climb,
		Pit,
		ElevatorToBlueBrinstar,
		BombTorizo,
		Flyway,
		PreMapFlyway,
		Terminator,
		GreenBrinstarElevator,
		LowerMushrooms,
		CrateriaMap,
		GreenPiratesShaft,
		CrateriaSuper,
		FinalMissileBombway,
		FinalMissile,

		// Brinstar.
		GreenBrinstarMainShaft,
		SporeSpawnSuper,
		BrinstarPreMap,
		EarlySupers,
		BrinstarReserveTank,
		GreenBrinstarMap,
		GreenBrinstarFirefleas,
		GreenBrinstarMissileRefill,
		Dachora,
		BigPink,
		SporeSpawnKihunters,
		SporeSpawn,
		PinkBrinstarPowerBombs,
		GreenHillZone,
		MorphBall,
		ConstructionZone,
		BlueBrinstarEnergyTank,
		NoobBridge,
		GreenBrinstarBeetoms,
		EtecoonEnergyTank,
		EtecoonSuper,
		DachoraEnergyRefill,
		SporeSpawnFarming,
		WaterwayEnergyTank,
		FirstMissile,
		PinkBrinstarHoppers,
		HopperEnergyTank,
		BigPinkSaveRoom,
		BlueBrinstarBoulders,
		BillyMays,
		GreenBrinstarSave,
		EtecoonSave,
		RedTower,
		RedBrinstarFirefleas,
		XrayScope,
		Hellway,
		Caterpillar,
		BetaPowerBomb,
		AlphaPowerBomb,
		SkreeBoost,
		BelowSpazer,
		Spazer,
		WarehouseZeela,
		WarehouseEnergyTank,
		WarehouseKihunter,
		MiniKraid,
		KraidEyeDoor,
		Kraid,
		StatuesHallway,
		RedTowerRefill,
		KraidRefill,
		Statues,
		WarehouseEntrance,
		VariaSuit,
		WarehouseSave,
		RedBrinstarSave,

		// Norfair.
		IceBeamAcid,
		Cathedral,
		CathedralEntrance,
		BusinessCenter,
		IceBeamGate,
		IceBeamTutorial,
		IceBeam,
		IceBeamSnake,
		CrumbleShaft,
		CrocomireSpeedway,
		Crocomire,
		HiJumpBoots,
		CrocomireEscape,
		HiJumpEnergyTank,
		PostCrocomireFarming,
		PostCrocomireSave,
		PostCrocomirePowerBombs,
		PostCrocomireShaft,
		PostCrocomireMissile,
		GrappleTutorial3,
		PostCrocomireJump,
		GrappleTutorial2,
		GrappleTutorial1,
		GrappleBeam,
		NorfairReserveTank,
		GreenBubblesMissiles,
		BubbleMountain,
		SpeedBoosterHall,
		SpeedBooster,
		SingleChamber,
		DoubleChamber,
		WaveBeam,
		SpikyPlatformsTunnel,
		Volcano,
		KronicBoost,
		MagdolliteTunnel,
		PurpleShaft,
		LavaDive,
		LowerNorfairElevator,
		UpperNorfairFarming,
		RisingTide,
		AcidSnakesTunnel,
		SpikyAcidSnakesTunnel,
		UpperNorfairRefill,
		PurpleFarming,
		BatCave,
		NorfairMap,
		BubbleMountainSave,
		FrogSpeedway,
		RedPirateShaft,
		FrogSave,
		CrocomireSave,
		LowerNorfairElevatorSave,
		AcidStatue,
		MainHall,
		GoldenTorizo,
		FastRipper,
		GoldenTorizoEnergyRefill,
		Ridley,
		LowerNorfairFarming,
		FastPillarsSetup,
		MickeyMouse,
		Pillar,
		Plowerhouse,
		WorstRoomInTheGame,
		Amphitheatre,
		LowerNorfairSpringBallMaze,
		LowerNorfairEscapePowerBombs,
		RedKihunterShaft,
		Wasteland,
		MetalPirates,
		ThreeMusketeers,
		RidleyEnergyTank,
		ScrewAttack,
		LowerNorfairFireflea,
		LowerNorfairSave,

		// Wrecked Ship.
		BowlingAlley,
		WreckedShipEntrance,
		Attic,
		AssemblyLine,
		WreckedShipMainShaft,
		SpikyDeath,
		ElectricDeath,
		WreckedShipEnergyTank,
		Basement,
		WreckedShipMap,
		Phantoon,
		SpongeBath,
		WreckedShipWestSuper,
		WreckedShipEastSuper,
		GravitySuit,
		WreckedShipSave,

		// Maridia
		GlassTunnelSave,
		GlassTunnel,
		WestTunnel,
		EastTunnel,
		MainStreet,
		FishTank,
		MamaTurtle,
		CrabTunnel,
		MtEverest,
		RedFish,
		WateringHole,
		NorthwestMaridiaBug,
		CrabShaft,
		PseudoPlasmaSpark,
		CrabHole,
		WestSandHallTunnel,
		PlasmaTutorial,
		Plasma,
		ThreadTheNeedle,
		MaridiaElevator,
		PlasmaSpark,
		Kassiuz,
		MaridiaMap,
		ForgottenHighwaySave,
		Toilet,
		BugSandHole,
		WestSandHall,
		Oasis,
		EastSandHall,
		WestSandHole,
		EastSandHole,
		WestAqueductQuicksand,
		EastAqueductQuicksand,
		Aqueduct,
		Butterfly,
		BotwoonHallway,
		Pants,
		EastPants,
		Springball,
		BelowBotwoonEnergyTank,
		Colosseum,
		AqueductSave,
		ThePrecious,
		BotwoonEnergyTank,
		DraygonSave,
		MaridiaMissileRefill,
		PlasmaBeachQuicksand,
		BotwoonQuicksand,
		Shaktool,
		HalfieClimb,
		Botwoon,
		SpaceJump,
		MaridiaEnergyRefill,
		WestCactusAlley,
		EastCactusAlley,
		Draygon,

		// Tourian.
		TourianFirst,
		Metroids1,
		Metroids2,
		Metroids3,
		Metroids4,
		BlueHopper,
		DustTorizo,
		BigBoy,
		Seaweed,
		TourianRecharge,
		MotherBrain,
		TourianEyeDoor,
		RinkaShaft,
		MotherBrainSave,
		TourianEscape1,
		TourianEscape2,
		TourianEscape3,
		TourianEscape4,
		UpperTourianSave,

		// Ceres.
		CeresElevator,
		FallingTile,
		MagnetStairs,
		DeadScientist,
		CeresRidleyHallway,
		CeresRidley,
	];
}
