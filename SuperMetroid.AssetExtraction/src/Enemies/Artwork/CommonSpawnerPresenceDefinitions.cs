using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The presence of every <see cref="CommonSpawner"/> in the game.
/// </summary>
[StateGraph(Ownership = StateGraphOwnership.Singleton)]
internal static partial class CommonSpawnerPresenceDefinitions
{
    /// <summary>
    /// The object kinds with which a state draws an eye door
    /// (<see cref="CommonSpawner.EyeDoor"/>).
    /// </summary>
    private static readonly RoomObjectKind[] EyeDoors =
    [
        RoomObjectKind.EyeDoorEyeFacingRight,
        RoomObjectKind.EyeDoorFacingRight,
        RoomObjectKind.EyeDoorBottomFacingRight,
        RoomObjectKind.EyeDoorEyeFacingLeft,
        RoomObjectKind.EyeDoorFacingLeft,
        RoomObjectKind.EyeDoorBottomFacingLeft,
    ];

    /// <summary>
    /// The object kinds with which a state draws a grey gate
    /// (<see cref="CommonSpawner.GateGrey"/>).
    /// </summary>
    private static readonly RoomObjectKind[] Gates =
    [
        RoomObjectKind.DownwardGate,
        RoomObjectKind.DownwardGateShotBlock,
    ];

    /// <summary>
    /// The enemies with which a state draws a corpse (<see cref="CommonSpawner.Corpse"/>).
    /// </summary>
    private static readonly EnemyDefinitionId[] Corpses =
    [
        EnemyDefinitionId.CorpseBlue,
        EnemyDefinitionId.CorpseRed,
        EnemyDefinitionId.CorpseGreen,
    ];

    /// <summary>
    /// The enemies with which a state draws Ridley (<see cref="CommonSpawner.Ridley"/>).
    /// </summary>
    private static readonly EnemyDefinitionId[] Ridleys =
    [
        EnemyDefinitionId.Ridley,
        EnemyDefinitionId.FireFromRidleysMouthToTheGround,
        EnemyDefinitionId.FireFromLeftWing,
        EnemyDefinitionId.FireFromRightWing,
    ];

    /// <summary>
    /// The enemies with which a state draws the (flying) Powamp
    /// (<see cref="CommonSpawner.DustRaiser"/>).
    /// </summary>
    private static readonly EnemyDefinitionId[] DustRaisers =
    [
        EnemyDefinitionId.FlyingPowamp1,
        EnemyDefinitionId.FlyingPowamp2,
        EnemyDefinitionId.FlyingPowamp3,
    ];

    /// <summary>
    /// The main behaviors of the states that run the falling tiles.
    /// </summary>
    private static readonly RoomMainBehavior[] FallingDebris =
    [
        RoomMainBehavior.SpawnCeresPreElevatorHallFallingDebris,
    ];

    /// <summary>
    /// The main behaviors of the states that run Ceres's debris
    /// (<see cref="CommonSpawner.CeresDebris"/>).
    /// </summary>
    private static readonly RoomMainBehavior[] CeresElevator =
    [
        RoomMainBehavior.SpawnCeresPreElevatorHallFallingDebris,
    ];

    /// <summary>
    /// Presences fills its entries through indexer initializers, so a repeated keyword silently
    /// replaces the earlier entry instead of throwing. This instance pairs a setup behavior with
    /// AnyEnemy.
    /// </summary>
    private static readonly CommonSpawnerPresence StatueUnlocking = new()
    {
        Setups = [RoomSetupBehavior.RunStatueUnlockingAnimations],
        AnyEnemy = true,
    };

    /// <summary>
    /// The main behaviors that set off the escape's explosions, narrowed by the two escape shades
    /// rather than by enemies.
    /// </summary>
    private static readonly CommonSpawnerPresence EscapeExplosions = new()
    {
        Mains = [
            RoomMainBehavior.RandomEscapeExplosions,
            RoomMainBehavior.ShakeScreenWithRandomExplosions,
            RoomMainBehavior.ScrollingSkyLandWithEscapeExplosions,
        ],
        Shades = [
            CommonSpawnerShades.Escape,
            CommonSpawnerShades.EscapeRematch,
        ],
    };

    /// <summary>
    /// This matches on a setup behavior, not a main one, and adds the Leaving shade. Mains stays
    /// empty.
    /// </summary>
    private static readonly CommonSpawnerPresence ElevatorArrival = new()
    {
        Setups = [RoomSetupBehavior.SealCeresElevatorDoorAndSpawnHaze],
        Shades = [CommonSpawnerShades.Leaving],
    };

    /// <summary>
    /// This reuses the CeresElevator array by reference. It is keyed to the CeresDebris spawner and
    /// matches on main behaviors alone.
    /// </summary>
    private static readonly CommonSpawnerPresence CeresDebris = new()
    {
        Mains = CeresElevator,
    };

    /// <summary>
    /// Only the Ridley definition is listed here, not the fire enemies in Ridleys. A state drawing
    /// only the fire enemies does not appear in this list.
    /// </summary>
    private static readonly CommonSpawnerPresence RidleyFire = new()
    {
        Enemies = [EnemyDefinitionId.Ridley],
    };

    /// <summary>
    /// This has the same enemy list as RidleyFire, plus the Closed and Closing shades. The shades
    /// are what tell the two spawners apart.
    /// </summary>
    private static readonly CommonSpawnerPresence RidleyGetaway = new()
    {
        Enemies = [EnemyDefinitionId.Ridley],
        Shades = [
            CommonSpawnerShades.Closed,
            CommonSpawnerShades.Closing,
        ],
    };

    private static readonly CommonSpawnerPresence EveryEnemy = new()
    {
        AnyEnemy = true,
    };

    /// <summary>
    /// The presence of each common spawner.
    /// </summary>
    internal static IReadOnlyDictionary<CommonSpawner, CommonSpawnerPresence> Presences { get; } =
        new Dictionary<CommonSpawner, CommonSpawnerPresence>
        {
            [CommonSpawner.EyeDoor] = new()
            {
                RoomObjects = EyeDoors,
                Shades = [CommonSpawnerShades.Closing],
            },
            [CommonSpawner.GateGrey] = new()
            {
                RoomObjects = Gates,
            },
            [CommonSpawner.Corpse] = new()
            {
                Enemies = Corpses,
            },
            [CommonSpawner.Ridley] = new()
            {
                Enemies = Ridleys,
            },
            [CommonSpawner.DustRaiser] = new()
            {
                Enemies = DustRaisers,
            },
            [CommonSpawner.IndestructibleDebris] = new()
            {
                Setups = [RoomSetupBehavior.AutoDestroyWallDuringEscape],
            },
            [CommonSpawner.FallingTile] = new()
            {
                Mains = FallingDebris,
            },
            [CommonSpawner.MorphBallBomb] = new()
            {
                RoomObjects = [RoomObjectKind.MorphBallBomb],
            },
            [CommonSpawner.MetalCaps] = new()
            {
                RoomObjects = [RoomObjectKind.MetalCaps],
            },
            [CommonSpawner.RedMetalDoor] = new()
            {
                RoomObjects = [
                    RoomObjectKind.RedMetalDoorFacingRight,
                    RoomObjectKind.RedMetalDoorFacingLeft,
                ],
            },
            [CommonSpawner.GreenMetalDoor] = new()
            {
                RoomObjects = [
                    RoomObjectKind.GreenMetalDoorFacingRight,
                    RoomObjectKind.GreenMetalDoorFacingLeft,
                ],
            },
            [CommonSpawner.YellowMetalDoor] = new()
            {
                RoomObjects = [
                    RoomObjectKind.YellowMetalDoorFacingRight,
                    RoomObjectKind.YellowMetalDoorFacingLeft,
                ],
            },
            [CommonSpawner.EnemyDeathsAndDrops] = EveryEnemy,
            [CommonSpawner.SaveStationElectricity] = new()
            {
                RoomObjects = [RoomObjectKind.SaveStation],
            },
            [CommonSpawner.StatueUnlocking] = StatueUnlocking,
            [CommonSpawner.EscapeExplosions] = EscapeExplosions,
            [CommonSpawner.ElevatorArrival] = ElevatorArrival,
            [CommonSpawner.CeresDebris] = CeresDebris,
            [CommonSpawner.RidleyFire] = RidleyFire,
            [CommonSpawner.RidleyGetaway] = RidleyGetaway,
        };
}
