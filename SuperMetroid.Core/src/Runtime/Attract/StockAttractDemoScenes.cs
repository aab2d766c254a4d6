/*
 * Defines the fixed scenes that attract mode replays, groups them into named sets, and chooses
 * which sets make up the playlist. Each scene ties together a room, the door it is entered
 * through, a camera start, a starting pose and position, a duration, a full inventory, one or two
 * input recordings and, for a few scenes, a room setup. Camera starts are written as screen
 * indices, and ammo and health are written as tank counts. Helpers at the end turn these into
 * pixel positions and raw amounts. All data is built once by static property initializers, which
 * run in textual order, so each set is built before the playlists that list it. Playlist only
 * picks between the two prebuilt lists.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime.Attract;

public static partial class StockAttractDemoScenes
{
    /// <summary>
    /// Four flags: Varia Suit, Morph Ball, Hi-Jump Boots and Speed Booster. Frog Speedway and Below
    /// Spazer use it as their whole inventory, and other scenes OR extra flags onto it, such as
    /// Grapple Beam for the spiky tunnel. Because it is a const, its value is fixed into every
    /// initializer that names it. Scenes that list the same flags inline do not follow edits made
    /// here.
    /// </summary>
    const SamusEquipmentFlags Mobility =
        SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall |
        SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpeedBooster;
    /// <summary>
    /// Mobility plus Grapple Beam and X-ray Scope, six flags in all. The Dachora scene reaches the
    /// same six flags by writing Mobility | GrappleBeam | XrayScope itself, so changing this
    /// constant does not change that scene.
    /// </summary>
    const SamusEquipmentFlags Exploration =
        Mobility | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope;
    /// <summary>
    /// The Exploration flags plus Gravity Suit and Space Jump, eight flags in all; the Lava Dive
    /// scene lists these same eight inline. Inside this class the bare name SpaceJump means this
    /// constant, not the enum member of the same name. That is why the flag is written fully
    /// qualified here and must stay that way in any new scene.
    /// </summary>
    const SamusEquipmentFlags SpaceJump =
        SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.GravitySuit |
        SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump | SamusEquipmentFlags.SpeedBooster |
        SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope;
    /// <summary>
    /// The SpaceJump combination plus Screw Attack, nine flags in all; the Flyway scene uses it by
    /// name. As with SpaceJump, the bare name inside this class means this constant, so the single
    /// flag must be written as SamusEquipmentFlags.ScrewAttack.
    /// </summary>
    const SamusEquipmentFlags ScrewAttack =
        SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
        SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
        SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope;
    /// <summary>
    /// The ScrewAttack combination plus Bombs, ten flags in all. Every CompletionSet scene lists
    /// exactly these ten flags inline. The diagonal shinespark scene in ThirdSet uses the same ten
    /// plus Spring Ball.
    /// </summary>
    const SamusEquipmentFlags BombAbilities =
        SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
        SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
        SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam |
        SamusEquipmentFlags.XrayScope;
    /// <summary>
    /// All five beam flags. The diagonal shinespark scene in ThirdSet collects the same five inline
    /// but equips only Charge, so collected and equipped beams are separate choices per scene.
    /// </summary>
    const SamusBeamFlags AllBeams =
        SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma | SamusBeamFlags.Charge;

    /// <summary>
    /// Has no access modifier, so it is private; outside code reaches it only through the
    /// playlists, unlike the other sets. It holds six scenes in the listed order, and the name
    /// string passed first matches the property name. The first scene has no items, and zero-tank
    /// counts give 0 ammo and 99 health. Big Pink is the only scene here with a RoomSetup,
    /// ChargeBeamScroll. The others leave that argument at whatever default AttractDemoScene
    /// declares.
    /// </summary>
    static AttractDemoSet FirstSet { get; } = new("FirstSet", [
            new AttractDemoScene(
                RoomDefinitions.LandingSite,
                CrateriaDoorDefinitions.ParlorToLandingSite,
                CameraAtScreen(new Position16<RoomScreens>(4, 4)),
                AttractDemoSamusSetups.LandingSite.At(new Position16<RoomPixels>(1153, 1088)),
                Duration: 1235,
                Items: SamusEquipmentFlags.None,
                Missiles: MissilesForTanks(0),
                SuperMissiles: SuperMissilesForTanks(0),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(0),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractLandingSite)),
            new AttractDemoScene(
                RoomDefinitions.ConstructionZone,
                BrinstarDoorDefinitions.MorphBallToConstructionZone,
                CameraAtScreen(new Position16<RoomScreens>(0, 0)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 82, floorRow: 8),
                Duration: 337,
                Items: SamusEquipmentFlags.MorphBall,
                Missiles: MissilesForTanks(1),
                SuperMissiles: SuperMissilesForTanks(0),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(0),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractMissileDoor)),
            new AttractDemoScene(
                RoomDefinitions.SporeSpawnKihunters,
                BrinstarDoorDefinitions.BigPinkToSporeSpawnKihunters,
                CameraAtScreen(new Position16<RoomScreens>(1, 0)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 352, floorRow: 13),
                Duration: 378,
                Items: SamusEquipmentFlags.MorphBall,
                Missiles: MissilesForTanks(3),
                SuperMissiles: SuperMissilesForTanks(0),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(1),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractPreSporeSpawnHall)),
            new AttractDemoScene(
                RoomDefinitions.FrogSpeedway,
                NorfairDoorDefinitions.UpperNorfairFarmingToFrogSpeedway,
                CameraAtScreen(new Position16<RoomScreens>(7, 0)),
                AttractDemoSamusSetups.StandingLeft.OnFloor(x: 1992, floorRow: 10),
                Duration: 420,
                Items: Mobility,
                Missiles: MissilesForTanks(6),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(2),
                CollectedBeams: SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractSpeedBooster)),
            new AttractDemoScene(
                RoomDefinitions.SpikyAcidSnakesTunnel,
                NorfairDoorDefinitions.UpperNorfairRefillToSpikyAcidSnakesTunnel,
                CameraAtScreen(new Position16<RoomScreens>(0, 0)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 66, floorRow: 10),
                Duration: 444,
                Items: Mobility | SamusEquipmentFlags.GrappleBeam,
                Missiles: MissilesForTanks(6),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(1),
                Health: HealthForEnergyTanks(3),
                CollectedBeams: SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractGrappleBeam)),
            new AttractDemoScene(
                RoomDefinitions.BigPink,
                BrinstarDoorDefinitions.GreenHillZoneToBigPink,
                CameraAtScreen(new Position16<RoomScreens>(2, 6)),
                AttractDemoSamusSetups.MorphLeft.OnFloor(x: 679, floorRow: 106),
                Duration: 613,
                Items: SamusEquipmentFlags.MorphBall,
                Missiles: MissilesForTanks(4),
                SuperMissiles: SuperMissilesForTanks(0),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(1),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractPseudoScrewAttack),
                RoomSetup: AttractDemoRoomSetup.ChargeBeamScroll)
        ]);

    /// <summary>
    /// Six scenes, none with a RoomSetup. Amounts scale with the tank counts: Lava Dive's 15
    /// missile tanks and 8 energy tanks give 75 missiles and 899 health. Flyway uses the
    /// ScrewAttack constant with no beams at all. Dachora places a falling pose with At and an
    /// explicit pixel position, where most scenes use OnFloor with an x and a floor row.
    /// </summary>
    public static AttractDemoSet SecondSet { get; } = new("SecondSet", [
            new AttractDemoScene(
                RoomDefinitions.BelowSpazer,
                MaridiaDoorDefinitions.WestTunnelToBelowSpazer,
                CameraAtScreen(new Position16<RoomScreens>(1, 1)),
                AttractDemoSamusSetups.StandingLeft.OnFloor(x: 470, floorRow: 26),
                Duration: 509,
                Items: Mobility,
                Missiles: MissilesForTanks(6),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(2),
                CollectedBeams: SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractIceBeam)),
            new AttractDemoScene(
                RoomDefinitions.GreenBrinstarFirefleas,
                BrinstarDoorDefinitions.GreenBrinstarMainShaftToGreenBrinstarFirefleas,
                CameraAtScreen(new Position16<RoomScreens>(2, 0)),
                AttractDemoSamusSetups.StandingLeft.OnFloor(x: 713, floorRow: 10),
                Duration: 410,
                Items: SamusEquipmentFlags.MorphBall,
                Missiles: MissilesForTanks(2),
                SuperMissiles: SuperMissilesForTanks(0),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(1),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractFirefleaRoom)),
            new AttractDemoScene(
                RoomDefinitions.GreenHillZone,
                BrinstarDoorDefinitions.BigPinkToGreenHillZone,
                CameraAtScreen(new Position16<RoomScreens>(5, 3)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 1378, floorRow: 60),
                Duration: 279,
                Items: SamusEquipmentFlags.MorphBall,
                Missiles: MissilesForTanks(5),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(1),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractBrinstarDiagonalRoom)),
            new AttractDemoScene(
                RoomDefinitions.LavaDive,
                NorfairDoorDefinitions.KronicBoostToLavaDive,
                CameraAtScreen(new Position16<RoomScreens>(3, 0)),
                AttractDemoSamusSetups.StandingLeft.OnFloor(x: 971, floorRow: 10),
                Duration: 970,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.GravitySuit |
                    SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump | SamusEquipmentFlags.SpeedBooster |
                    SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(15),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(8),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractLowerNorfairEntrance)),
            new AttractDemoScene(
                RoomDefinitions.Flyway,
                CrateriaDoorDefinitions.ParlorToFlyway,
                CameraAtScreen(new Position16<RoomScreens>(0, 0)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 113, floorRow: 13),
                Duration: 213,
                Items: ScrewAttack,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractScrewAttack)),
            new AttractDemoScene(
                RoomDefinitions.Dachora,
                BrinstarDoorDefinitions.BigPinkToDachora,
                CameraAtScreen(new Position16<RoomScreens>(4, 2)),
                AttractDemoSamusSetups.FallingLeft.At(new Position16<RoomPixels>(1157, 640)),
                Duration: 791,
                Items: Mobility | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(9),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(1),
                Health: HealthForEnergyTanks(3),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractDachora))
        ]);

    /// <summary>
    /// Six scenes. The Landing Site shinespark scene is the only one in this file whose collected
    /// and equipped beams differ. It is also the only one whose input definition is given two
    /// recording ids, a recording and its continuation. It uses the same door as the Landing Site
    /// scene in FirstSet, but a different camera screen and pose. Kraid and Statues are the scenes
    /// here that take room setups, KraidTimer and DefeatedKraid. The Basement scene places a
    /// standing pose with At instead of OnFloor.
    /// </summary>
    public static AttractDemoSet ThirdSet { get; } = new("ThirdSet", [
            new AttractDemoScene(
                RoomDefinitions.Basement,
                WreckedShipDoorDefinitions.WreckedShipMainShaftToBasement,
                CameraAtScreen(new Position16<RoomScreens>(2, 0)),
                AttractDemoSamusSetups.StandingLeft.At(new Position16<RoomPixels>(644, 96)),
                Duration: 751,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.HiJumpBoots |
                    SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(11),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(1),
                Health: HealthForEnergyTanks(3),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractPrePhantoonHall)),
            new AttractDemoScene(
                RoomDefinitions.LandingSite,
                CrateriaDoorDefinitions.ParlorToLandingSite,
                CameraAtScreen(new Position16<RoomScreens>(3, 4)),
                AttractDemoSamusSetups.DiagonalShinespark.At(new Position16<RoomPixels>(896, 1200)),
                Duration: 199,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.SpringBall | SamusEquipmentFlags.MorphBall |
                    SamusEquipmentFlags.ScrewAttack | SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots |
                    SamusEquipmentFlags.SpaceJump | SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster |
                    SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractDiagonalShinespark, DemoInputRecordingId.AttractDiagonalShinesparkContinuation)),
            new AttractDemoScene(
                RoomDefinitions.KraidEyeDoor,
                BrinstarDoorDefinitions.MiniKraidToKraidEyeDoor,
                CameraAtScreen(new Position16<RoomScreens>(0, 1)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 82, floorRow: 26),
                Duration: 723,
                Items: SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.HiJumpBoots,
                Missiles: MissilesForTanks(5),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(2),
                CollectedBeams: SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Spazer | SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractEyeDoor)),
            new AttractDemoScene(
                RoomDefinitions.Caterpillar,
                BrinstarDoorDefinitions.AlphaPowerBombToCaterpillar,
                CameraAtScreen(new Position16<RoomScreens>(0, 7)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 42, floorRow: 122),
                Duration: 356,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.HiJumpBoots |
                    SamusEquipmentFlags.SpeedBooster,
                Missiles: MissilesForTanks(6),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(2),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractRedBrinstarElevator)),
            new AttractDemoScene(
                RoomDefinitions.Kraid,
                BrinstarDoorDefinitions.KraidEyeDoorToKraid,
                CameraAtScreen(new Position16<RoomScreens>(0, 1)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 63, floorRow: 26),
                Duration: 319,
                Items: SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.HiJumpBoots,
                Missiles: MissilesForTanks(5),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(0),
                Health: HealthForEnergyTanks(2),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractKraid),
                RoomSetup: AttractDemoRoomSetup.KraidTimer),
            new AttractDemoScene(
                RoomDefinitions.Statues,
                CrateriaDoorDefinitions.StatuesHallwayToStatues,
                CameraAtScreen(new Position16<RoomScreens>(0, 0)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 49, floorRow: 10),
                Duration: 407,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.HiJumpBoots |
                    SamusEquipmentFlags.SpeedBooster,
                Missiles: MissilesForTanks(6),
                SuperMissiles: SuperMissilesForTanks(1),
                PowerBombs: PowerBombsForTanks(1),
                Health: HealthForEnergyTanks(2),
                CollectedBeams: SamusBeamFlags.Plasma | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Plasma | SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractTourianEntrance),
                RoomSetup: AttractDemoRoomSetup.DefeatedKraid)
        ]);

    /// <summary>
    /// Internal and reachable through CompletedGamePlaylist. It holds five scenes, three of them in
    /// Landing Site, and those three enter through DoorDefinitions.LandingSiteDemoEntry rather than
    /// a Crateria door, all with the camera at screen (6, 2). Inventories use nine energy tanks
    /// (999 health), 17 missile tanks (85 missiles) and the ten BombAbilities flags. The last scene
    /// raises super missile and power bomb tanks to 4 each, giving 20 of each.
    /// </summary>
    internal static AttractDemoSet CompletionSet { get; } = new("CompletionSet", [
            new AttractDemoScene(
                RoomDefinitions.LandingSite,
                DoorDefinitions.LandingSiteDemoEntry,
                CameraAtScreen(new Position16<RoomScreens>(6, 2)),
                AttractDemoSamusSetups.HorizontalShinespark.At(new Position16<RoomPixels>(1712, 640)),
                Duration: 256,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
                    SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
                    SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam |
                    SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractGauntletEntrance)),
            new AttractDemoScene(
                RoomDefinitions.MtEverest,
                MaridiaDoorDefinitions.RedFishToMtEverest,
                CameraAtScreen(new Position16<RoomScreens>(2, 0)),
                AttractDemoSamusSetups.StandingLeft.OnFloor(x: 640, floorRow: 12),
                Duration: 818,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
                    SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
                    SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam |
                    SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractAdvancedGrappleBeam)),
            new AttractDemoScene(
                RoomDefinitions.LandingSite,
                DoorDefinitions.LandingSiteDemoEntry,
                CameraAtScreen(new Position16<RoomScreens>(6, 2)),
                AttractDemoSamusSetups.StandingLeft.At(new Position16<RoomPixels>(1696, 635)),
                Duration: 389,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
                    SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
                    SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam |
                    SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.None,
                EquippedBeams: SamusBeamFlags.None,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractInfiniteBombJump)),
            new AttractDemoScene(
                RoomDefinitions.GreenBrinstarMainShaft,
                BrinstarDoorDefinitions.BrinstarPreMapToGreenBrinstarMainShaft,
                CameraAtScreen(new Position16<RoomScreens>(0, 4)),
                AttractDemoSamusSetups.StandingRight.OnFloor(x: 55, floorRow: 74),
                Duration: 394,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
                    SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
                    SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam |
                    SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(3),
                PowerBombs: PowerBombsForTanks(2),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.Plasma | SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Plasma | SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractSpecialBeamAttack)),
            new AttractDemoScene(
                RoomDefinitions.LandingSite,
                DoorDefinitions.LandingSiteDemoEntry,
                CameraAtScreen(new Position16<RoomScreens>(6, 2)),
                AttractDemoSamusSetups.LowHealthLeft.OnFloor(x: 1668, floorRow: 42),
                Duration: 512,
                Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack |
                    SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump |
                    SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam |
                    SamusEquipmentFlags.XrayScope,
                Missiles: MissilesForTanks(17),
                SuperMissiles: SuperMissilesForTanks(4),
                PowerBombs: PowerBombsForTanks(4),
                Health: HealthForEnergyTanks(9),
                CollectedBeams: SamusBeamFlags.Charge,
                EquippedBeams: SamusBeamFlags.Charge,
                Input: new AttractDemoInputDefinition(DemoInputRecordingId.AttractCrystalFlash))
        ]);

    /// <summary>
    /// This works because FirstSet, SecondSet and ThirdSet are initialized above it. Static
    /// initializers in one file run top to bottom, so moving this list above the sets would capture
    /// null entries. Both playlists hold the same set instances.
    /// </summary>
    internal static IReadOnlyList<AttractDemoSet> OrdinaryPlaylist { get; } = [FirstSet, SecondSet, ThirdSet];
    /// <summary>
    /// The same three sets in the same order, with CompletionSet appended. The ordinary sets
    /// therefore keep positions 0 to 2 in both lists, and the completion set only ever plays after
    /// them.
    /// </summary>
    internal static IReadOnlyList<AttractDemoSet> CompletedGamePlaylist { get; } = [
            FirstSet, SecondSet, ThirdSet, CompletionSet];

    /// <summary>
    /// Returns one of the two lists built at startup instead of making a new one per call, so every
    /// caller shares the same instances through a read-only interface. For example, true gives four
    /// sets ending with CompletionSet, and false gives the three ordinary sets.
    /// </summary>
    public static IReadOnlyList<AttractDemoSet> Playlist(bool completionSetUnlocked) =>
        completionSetUnlocked ? CompletedGamePlaylist : OrdinaryPlaylist;

    /// <summary>
    /// Lets camera starts be written as screen indices such as (4, 4) instead of raw pixels. The
    /// pixel value is whatever RoomGridConversions.ToRoomPixels produces for that screen, so it
    /// changes if that conversion changes.
    /// </summary>
    static Position16<RoomPixels> CameraAtScreen(Position16<RoomScreens> screen) =>
        RoomGridConversions.ToRoomPixels(screen);

    /// <summary>
    /// Five missiles per tank, with no check on the count: 0 gives 0, 17 gives 85, and a negative
    /// count would give a negative amount.
    /// </summary>
    static int MissilesForTanks(int tanks) => tanks * 5;
    /// <summary>
    /// Five super missiles per tank, the same rule as missiles: 1 gives 5, 3 gives 15, 4 gives 20.
    /// </summary>
    static int SuperMissilesForTanks(int tanks) => tanks * 5;
    /// <summary>
    /// Five power bombs per tank: 1 gives 5, 2 gives 10, 4 gives 20. Like the other helpers it does
    /// no range check.
    /// </summary>
    static int PowerBombsForTanks(int tanks) => tanks * 5;
    /// <summary>
    /// A base of 99 plus 100 per energy tank: 0 tanks gives 99, 2 gives 299, 8 gives 899 and 9
    /// gives 999. With no range check, a negative count would drop the result below 99, so -1 gives
    /// -1.
    /// </summary>
    static int HealthForEnergyTanks(int tanks) => 99 + (tanks * 100);
}
