/*
 * Pairs room scroll definitions from RoomScrollDefinitions with fixed integers and publishes them
 * as a read-only lookup. It also provides a hook that describes the class to a state-graph
 * registry. The hook and the table are independent: the hook never reads Tables, and only its Map
 * call declares the same key and value types. The table is built once, when the class is first
 * initialized, and is never changed afterwards. Nullable annotations and the
 * missing-XML-documentation warning are turned off for this file, so keys and values carry no null
 * annotations.
 */
#nullable disable
#pragma warning disable CS1591

using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomScrollTableSourceDefinitions
{
    /// <summary>
    /// Registers this class with the given registry in a fixed order: Begin first, then Name, then
    /// Map. A caller only has to supply the registry; the method keeps no state of its own between
    /// calls. Any repeat-call behaviour therefore depends entirely on what the registry's Begin
    /// reports.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin acts as the gate for the whole registration. When it returns false, Name and Map
        // are never called. The registry alone decides when that happens, for example on a second
        // call with the same type.
        if (!__registry.Begin(typeof(RoomScrollTableSourceDefinitions)))
        {
            // The early return leaves the registry exactly as Begin left it. No partial
            // description of this class is added.
            return;
        }
        // The name is a string literal of the fully qualified class name, not text taken from the
        // type. Renaming or moving the class will not change it unless the literal is edited to
        // match. The empty type list matches the fact that this class has no type parameters.
        // Array.Empty supplies a shared zero-length array rather than allocating a new one.
        __registry.Name(typeof(RoomScrollTableSourceDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomScrollTableSourceDefinitions", Array.Empty<Type>()));
        // Declares a RoomScrollDefinition-to-int mapping, the same shape as Tables. Only the type
        // arguments are passed here, not the dictionary itself. If the key or value type of Tables
        // changes, this line has to change with it.
        __registry.Map<RoomScrollDefinition, int>();
    }

    /// <summary>
    /// A getter-only property with an initializer, so the dictionary is built once during type
    /// initialization and every read returns that same instance. The entries use indexer
    /// assignment, so a key that appears twice keeps its later value and raises no error; Add would
    /// throw instead. Reading a definition that is not listed throws KeyNotFoundException from the
    /// indexer, while TryGetValue returns false. For example,
    /// Tables[RoomScrollDefinitions.LandingSite] yields 9409155. The values rise strictly down the
    /// list and none repeat. Dictionary enumeration order is not guaranteed, though, so any code
    /// that needs them in order should sort them.
    /// </summary>
    internal static IReadOnlyDictionary<RoomScrollDefinition, int> Tables { get; } =
        new Dictionary<RoomScrollDefinition, int>
        {
            [RoomScrollDefinitions.LandingSite] = 9409155,
            [RoomScrollDefinitions.Parlor] = 9409392,
            [RoomScrollDefinitions.CrateriaPowerBombs] = 9409491,
            [RoomScrollDefinitions.WestOcean] = 9409585,
            [RoomScrollDefinitions.CrateriaKihunter] = 9409721,
            [RoomScrollDefinitions.ForgottenHighwayElevator] = 9409785,
            [RoomScrollDefinitions.EastOcean] = 9409832,
            [RoomScrollDefinitions.ForgottenHighwayElbow] = 9410003,
            [RoomScrollDefinitions.RedBrinstarElevator] = 9410135,
            [RoomScrollDefinitions.GauntletEnergyTank] = 9410182,
            [RoomScrollDefinitions.Climb] = 9410345,
            [RoomScrollDefinitions.Pit] = 9410469,
            [RoomScrollDefinitions.ElevatorToBlueBrinstar] = 9410560,
            [RoomScrollDefinitions.GreenBrinstarElevator] = 9410917,
            [RoomScrollDefinitions.GreenPiratesShaft] = 9411052,
            [RoomScrollDefinitions.CrateriaSuper] = 9411108,
            [RoomScrollDefinitions.FinalMissileBombway] = 9411214,
            [RoomScrollDefinitions.FinalMissile] = 9411288,
            [RoomScrollDefinitions.GreenBrinstarMainShaft] = 9411350,
            [RoomScrollDefinitions.SporeSpawnSuper] = 9411462,
            [RoomScrollDefinitions.EarlySupers] = 9411571,
            [RoomScrollDefinitions.BrinstarReserveTank] = 9411632,
            [RoomScrollDefinitions.GreenBrinstarMissileRefill] = 9411762,
            [RoomScrollDefinitions.Dachora] = 9411808,
            [RoomScrollDefinitions.BigPink] = 9411922,
            [RoomScrollDefinitions.PinkBrinstarPowerBombs] = 9412156,
            [RoomScrollDefinitions.GreenHillZone] = 9412223,
            [RoomScrollDefinitions.MorphBall] = 9412333,
            [RoomScrollDefinitions.ConstructionZone] = 9412445,
            [RoomScrollDefinitions.BlueBrinstarEnergyTank] = 9412526,
            [RoomScrollDefinitions.GreenBrinstarBeetoms] = 9412624,
            [RoomScrollDefinitions.EtecoonEnergyTank] = 9412672,
            [RoomScrollDefinitions.EtecoonSuper] = 9412730,
            [RoomScrollDefinitions.SporeSpawnFarming] = 9412815,
            [RoomScrollDefinitions.WaterwayEnergyTank] = 9412861,
            [RoomScrollDefinitions.RedTower] = 9413252,
            [RoomScrollDefinitions.RedBrinstarFirefleas] = 9413310,
            [RoomScrollDefinitions.Caterpillar] = 9413463,
            [RoomScrollDefinitions.BetaPowerBomb] = 9413541,
            [RoomScrollDefinitions.AlphaPowerBomb] = 9413591,
            [RoomScrollDefinitions.BelowSpazer] = 9413685,
            [RoomScrollDefinitions.Spazer] = 9413744,
            [RoomScrollDefinitions.WarehouseZeela] = 9413790,
            [RoomScrollDefinitions.WarehouseKihunter] = 9413895,
            [RoomScrollDefinitions.KraidEyeDoor] = 9414040,
            [RoomScrollDefinitions.Kraid] = 9414121,
            [RoomScrollDefinitions.Statues] = 9414295,
            [RoomScrollDefinitions.WarehouseEntrance] = 9414352,
            [RoomScrollDefinitions.IceBeamGate] = 9414724,
            [RoomScrollDefinitions.IceBeamSnake] = 9414886,
            [RoomScrollDefinitions.CrocomireSpeedway] = 9414996,
            [RoomScrollDefinitions.Crocomire] = 9415127,
            [RoomScrollDefinitions.CrocomireEscape] = 9415225,
            [RoomScrollDefinitions.HiJumpEnergyTank] = 9415276,
            [RoomScrollDefinitions.PostCrocomireFarming] = 9415345,
            [RoomScrollDefinitions.PostCrocomireShaft] = 9415478,
            [RoomScrollDefinitions.PostCrocomireJump] = 9415610,
            [RoomScrollDefinitions.GrappleTutorial2] = 9415677,
            [RoomScrollDefinitions.GrappleBeam] = 9415766,
            [RoomScrollDefinitions.GreenBubblesMissiles] = 9415854,
            [RoomScrollDefinitions.BubbleMountain] = 9415912,
            [RoomScrollDefinitions.SingleChamber] = 9416079,
            [RoomScrollDefinitions.DoubleChamber] = 9416154,
            [RoomScrollDefinitions.Volcano] = 9416285,
            [RoomScrollDefinitions.KronicBoost] = 9416355,
            [RoomScrollDefinitions.PurpleShaft] = 9416460,
            [RoomScrollDefinitions.LowerNorfairElevator] = 9416558,
            [RoomScrollDefinitions.UpperNorfairFarming] = 9416607,
            [RoomScrollDefinitions.BatCave] = 9416869,
            [RoomScrollDefinitions.FrogSpeedway] = 9417009,
            [RoomScrollDefinitions.RedPirateShaft] = 9417060,
            [RoomScrollDefinitions.LowerNorfairElevatorSave] = 9417188,
            [RoomScrollDefinitions.AcidStatue] = 9417232,
            [RoomScrollDefinitions.MainHall] = 9417317,
            [RoomScrollDefinitions.GoldenTorizo] = 9417421,
            [RoomScrollDefinitions.Ridley] = 9417592,
            [RoomScrollDefinitions.FastPillarsSetup] = 9417686,
            [RoomScrollDefinitions.MickeyMouse] = 9417781,
            [RoomScrollDefinitions.WorstRoomInTheGame] = 9417946,
            [RoomScrollDefinitions.LowerNorfairSpringBallMaze] = 9418045,
            [RoomScrollDefinitions.RedKihunterShaft] = 9418164,
            [RoomScrollDefinitions.Wasteland] = 9418240,
            [RoomScrollDefinitions.ThreeMusketeers] = 9418369,
            [RoomScrollDefinitions.LowerNorfairFireflea] = 9418523,
            [RoomScrollDefinitions.BowlingAlley] = 9423322,
            [RoomScrollDefinitions.Attic] = 9423518,
            [RoomScrollDefinitions.WreckedShipMainShaft] = 9423690,
            [RoomScrollDefinitions.ElectricDeath] = 9423905,
            [RoomScrollDefinitions.Basement] = 9424059,
            [RoomScrollDefinitions.Phantoon] = 9424219,
            [RoomScrollDefinitions.SpongeBath] = 9424294,
            [RoomScrollDefinitions.WreckedShipWestSuper] = 9424368,
            [RoomScrollDefinitions.WreckedShipEastSuper] = 9424441,
            [RoomScrollDefinitions.GlassTunnel] = 9424713,
            [RoomScrollDefinitions.WestTunnel] = 9424767,
            [RoomScrollDefinitions.EastTunnel] = 9424813,
            [RoomScrollDefinitions.MainStreet] = 9424890,
            [RoomScrollDefinitions.FishTank] = 9424966,
            [RoomScrollDefinitions.MamaTurtle] = 9425022,
            [RoomScrollDefinitions.CrabTunnel] = 9425077,
            [RoomScrollDefinitions.MtEverest] = 9425132,
            [RoomScrollDefinitions.RedFish] = 9425199,
            [RoomScrollDefinitions.WateringHole] = 9425252,
            [RoomScrollDefinitions.NorthwestMaridiaBug] = 9425304,
            [RoomScrollDefinitions.CrabShaft] = 9425360,
            [RoomScrollDefinitions.PseudoPlasmaSpark] = 9425418,
            [RoomScrollDefinitions.CrabHole] = 9425483,
            [RoomScrollDefinitions.WestSandHallTunnel] = 9425533,
            [RoomScrollDefinitions.PlasmaTutorial] = 9425577,
            [RoomScrollDefinitions.Plasma] = 9425619,
            [RoomScrollDefinitions.ThreadTheNeedle] = 9425668,
            [RoomScrollDefinitions.MaridiaElevator] = 9425722,
            [RoomScrollDefinitions.PlasmaSpark] = 9425775,
            [RoomScrollDefinitions.Kassiuz] = 9425842,
            [RoomScrollDefinitions.BugSandHole] = 9426016,
            [RoomScrollDefinitions.Oasis] = 9426107,
            [RoomScrollDefinitions.WestSandHole] = 9426202,
            [RoomScrollDefinitions.EastSandHole] = 9426249,
            [RoomScrollDefinitions.WestAqueductQuicksand] = 9426296,
            [RoomScrollDefinitions.EastAqueductQuicksand] = 9426341,
            [RoomScrollDefinitions.Aqueduct] = 9426394,
            [RoomScrollDefinitions.BotwoonHallway] = 9426498,
            [RoomScrollDefinitions.Pants] = 9426549,
            [RoomScrollDefinitions.EastPants] = 9426629,
            [RoomScrollDefinitions.Springball] = 9426681,
            [RoomScrollDefinitions.BelowBotwoonEnergyTank] = 9426726,
            [RoomScrollDefinitions.Colosseum] = 9426775,
            [RoomScrollDefinitions.AqueductSave] = 9426830,
            [RoomScrollDefinitions.ThePrecious] = 9426905,
            [RoomScrollDefinitions.BotwoonEnergyTank] = 9426963,
            [RoomScrollDefinitions.PlasmaBeachQuicksand] = 9427095,
            [RoomScrollDefinitions.BotwoonQuicksand] = 9427139,
            [RoomScrollDefinitions.Shaktool] = 9427215,
            [RoomScrollDefinitions.HalfieClimb] = 9427266,
            [RoomScrollDefinitions.Botwoon] = 9427368,
            [RoomScrollDefinitions.SpaceJump] = 9427411,
            [RoomScrollDefinitions.MaridiaEnergyRefill] = 9427453,
            [RoomScrollDefinitions.WestCactusAlley] = 9427497,
            [RoomScrollDefinitions.EastCactusAlley] = 9427542,
            [RoomScrollDefinitions.Draygon] = 9427626,
            [RoomScrollDefinitions.TourianFirst] = 9427677,
            [RoomScrollDefinitions.Metroids1] = 9427755,
            [RoomScrollDefinitions.Metroids2] = 9427835,
            [RoomScrollDefinitions.Metroids3] = 9427911,
            [RoomScrollDefinitions.Metroids4] = 9427991,
            [RoomScrollDefinitions.BlueHopper] = 9428067,
            [RoomScrollDefinitions.DustTorizo] = 9428143,
            [RoomScrollDefinitions.BigBoy] = 9428219,
            [RoomScrollDefinitions.Seaweed] = 9428268,
            [RoomScrollDefinitions.TourianRecharge] = 9428311,
            [RoomScrollDefinitions.MotherBrain] = 9428416,
            [RoomScrollDefinitions.TourianEyeDoor] = 9428463,
            [RoomScrollDefinitions.RinkaShaft] = 9428512,
            [RoomScrollDefinitions.MotherBrainSave] = 9428556,
            [RoomScrollDefinitions.TourianEscape1] = 9428600,
            [RoomScrollDefinitions.TourianEscape2] = 9428645,
            [RoomScrollDefinitions.TourianEscape3] = 9428690,
            [RoomScrollDefinitions.TourianEscape4] = 9428745,
            [RoomScrollDefinitions.UpperTourianSave] = 9428804,
        };
}
