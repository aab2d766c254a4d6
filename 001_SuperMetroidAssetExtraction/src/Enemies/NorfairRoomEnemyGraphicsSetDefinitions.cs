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
        return new[]
        {
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleTutorial3,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireShaft,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MetalPirates,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AcidStatue,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PurpleFarming,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamGate,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpikyAcidSnakesTunnel,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RedKihunterShaft,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.FastRipper,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Cacatac, 1)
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
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Viola, 2)}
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
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Sova, 1)}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GoldenTorizoEnergyRefill,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Ridley,
                new[]
                {}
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
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RisingTide,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireFarming,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.WorstRoomInTheGame,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Viola, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.DoubleChamber,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleBeam,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.RedPirateShaft,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Sciser, 3)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CrocomireSpeedway,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Plowerhouse,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairFireflea,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MagdolliteTunnel,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LavaDive,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Pillar,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.CrocomireEscape,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairSpringBallMaze,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Skree, 1)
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
                {}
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
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.MainHall,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Dragon, 1),}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireJump,
                new[]
                {}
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
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Wasteland,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Dragon, 1),
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Sova, 2),}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.AcidSnakesTunnel,
                new[]
                {}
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
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BubbleMountain,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Cacatac, 1),}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamAcid,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamTutorial,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Cacatac, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.PostCrocomireMissile,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Holtz, 1)}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Cathedral,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.NorfairReserveTank,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GrappleTutorial2,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.IceBeamSnake,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.GoldenTorizo,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpikyPlatformsTunnel,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpeedBooster,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairFarming,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SingleChamber,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Skree, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.SpeedBoosterHall,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Holtz, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BatCave,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Skree, 2)
                }
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.KronicBoost,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.BusinessCenter,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.ThreeMusketeers,
                new[]
                {
                    new RoomEnemyGraphicsSetMember(EnemyDefinitionId.Dragon, 1),}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Crocomire,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.LowerNorfairElevatorSave,
                System.Array.Empty<RoomEnemyGraphicsSetMember>()
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.Volcano,
                new[]
                {}
            ),
            new RoomEnemyGraphicsSetMembers(
                RoomEnemyGraphicsSetDefinitions.UpperNorfairFarming,
                new[]
                {}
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
