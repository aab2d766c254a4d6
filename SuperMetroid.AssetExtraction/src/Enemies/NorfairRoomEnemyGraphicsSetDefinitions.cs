/*
 * Supplies a fixed table of Norfair room enemy graphics sets and registers the class's name with a
 * state registry. Build pairs each room definition from RoomEnemyGraphicsSetDefinitions with a
 * list of members, and each member pairs an EnemyDefinitionId with a small integer. Some rooms get
 * an empty member list. The two methods are independent and share no state. Build can be called
 * any number of times, in any order relative to __StateRegister.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

/// <summary>
/// Static and without fields, so the class holds no state between calls. Everything it supplies is
/// either the literal table rebuilt by Build or the fixed name given to the registry.
/// </summary>
internal static partial class NorfairRoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// Each call evaluates every array initializer again, so the outer array and each non-empty
    /// member list are new objects every time. A caller may keep, reorder or overwrite the returned
    /// array without affecting what later calls return. Rebuilding means all rooms and their member
    /// objects are allocated on every call, so a caller that looks rooms up repeatedly should call
    /// this once and keep the result. The empty member lists come from Array.Empty, which hands
    /// back one shared instance per element type, so those entries are the same object across
    /// calls. Being zero-length, that shared array has no elements that could be written.
    /// </summary>
    internal static RoomEnemyGraphicsSetMembers[] Build()
    {
        // Entries come out in exactly the order written, and nothing here sorts, merges or checks
        // them. The integers used are only 1, 2, 3 and 7, and they are neither unique nor
        // ascending within a room. Ridley uses 1 twice, Crocomire Speedway uses 3 twice, and Main
        // Hall uses 7 twice. Green Bubbles Missiles lists 7, then 2, then 3. The same enemy id
        // also appears in many rooms, for example WallGanleed. Consumers must not assume unique
        // slots or ordered lists.
        return new[]
        {
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleTutorial3,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.BarbedGeeGeeCrawler, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireShaft,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Ceiling, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MetalPirates,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianYapper3, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AcidStatue,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.StatueGanleedPit, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.RedFlyingHead, 3),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.X1, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PurpleFarming,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamGate,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianFireSpawnPillar, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Romper, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.FloorGanleed, 3),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpikyAcidSnakesTunnel,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianPhantoon, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RedKihunterShaft,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.PurpleGameGuy, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.FastRipper,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Cacatac1, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WaveBeam,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.FastPillarsSetup,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.MetroidQueen, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Viola, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Ceiling, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairElevator,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.UpperNorfairRefill,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.NorfairMap,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MickeyMouse,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SovaSpiky, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GamuSwimming, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GoldenTorizoEnergyRefill,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Ridley,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.BabyRidley1, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.DachoraBoulder1, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomirePowerBombs,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeam,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.HiJumpBoots,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.FrogSpeedway,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GerelDoor, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RisingTide,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.FireHalzyn, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Zoom, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireFarming,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Norfair1, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.RedBarbedGeeGeeCrawler, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WorstRoomInTheGame,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.ReoOrange, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.MetroidQueen, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Viola, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.DoubleChamber,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Halzyn, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.RisingMellowsAndNorfairOwlPair, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Tatori, 3),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Norfair1, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleBeam,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GamuSwimming, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RedPirateShaft,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GouffreSyaalis, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SciserSyaalis, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CrocomireSpeedway,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GouffreSyaalis, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GamuSwimming, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Reata, 3),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Plowerhouse,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SkultGanleed, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.X1, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairFireflea,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Puromi, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.LowerNorfairSpitter1, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Halzyn, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MagdolliteTunnel,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GamuSwimming, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.RedFlyingHead, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LavaDive,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.ReoOrange, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Pillar,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Gadora, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CrocomireEscape,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Zoom, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GerelSpitting, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairSpringBallMaze,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SkreeWide, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairEscapePowerBombs,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PurpleShaft,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RidleyEnergyTank,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.ScrewAttack,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GreenBubblesMissiles,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.LavaSyaalis, 7),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GerelSpitting, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Amphitheatre,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Viola, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CathedralEntrance,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Romper, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MainHall,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Dragon, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Zoom, 7),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireJump,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.FloorGanleed, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Norfair1, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.RedBarbedGeeGeeCrawler, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.FrogSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CrocomireSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CrumbleShaft,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Wasteland,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Dragon, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SovaSpiky, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.LavaSyaalis, 3),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GerelCeiling, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AcidSnakesTunnel,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Zoom, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleTutorial1,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BubbleMountainSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.HiJumpEnergyTank,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BubbleMountain,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.DevillaOyster, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Cacatac1, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Reata, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamAcid,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianGanleed, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamTutorial,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianNorfair1, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Cacatac1, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireMissile,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Holtz, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Cathedral,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GerelSpitting, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.NorfairReserveTank,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Zoom, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleTutorial2,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Halzyn, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GamuSwimming, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamSnake,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Halzyn, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GoldenTorizo,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GolTorizo, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpikyPlatformsTunnel,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianGanleed, 7),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.LavaSyaalis, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpeedBooster,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairFarming,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Ceiling, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SkultGanleed, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SingleChamber,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GamuSwimming, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.SkreeWide, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpeedBoosterHall,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.GerelSpitting, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Holtz, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BatCave,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Skree, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.KronicBoost,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Ceiling, 1)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BusinessCenter,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.WallGanleed, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.ThreeMusketeers,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Dragon, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.PurpleGameGuy, 2),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.LavaSyaalis, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Crocomire,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.TourianCrocomire1, 7)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairElevatorSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Volcano,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Halzyn, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.BarbedZebetite, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.UpperNorfairFarming,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Halzyn, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.AuxiliaryOwlAndMellows, 2)
                }
            ),
        };
    }

    /// <summary>
    /// Registers only this class's name with the state registry. The table built by Build is not
    /// passed to the registry, so changes to room entries need no matching change here.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, Name is not called, so the body after this check runs only on
        // calls where Begin reports true. The same type object is passed to both calls, keeping
        // the two registry entries paired.
        if (!__registry.Begin(typeof(NorfairRoomEnemyGraphicsSetDefinitions))) return;
        // The name is a string literal, so renaming this class or moving it to another namespace
        // does not update it. It must be kept equal to the namespace plus the class name by hand,
        // or the registry will hold a name that no longer matches the type passed beside it. The
        // second argument is an empty type list, which fits because this class has no type
        // parameters.
        __registry.Name(typeof(NorfairRoomEnemyGraphicsSetDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.NorfairRoomEnemyGraphicsSetDefinitions", System.Array.Empty<System.Type>()));
    }
}
