using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Each room state gets its own entry, so variants of one room such as ClimbDefault,
/// ClimbWhenZebesAwake and ClimbWhenZebesTimebombSet list their artwork separately and can differ
/// completely.
/// </summary>
internal static partial class CrateriaRoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// The shared sets below are static arrays, and each instance is reused by two entries, so
    /// writing to an element changes both room states at once. Stoke is taken from
    /// UnplacedEnemyArtwork rather than EnemyDefinitionId, unlike every other member in this file.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] FaceBlockAndStoke =
    {
        new(EnemyDefinitionId.FaceBlock, 7),
        new(UnplacedEnemyArtwork.Stoke, 7),
    };

    /// <summary>
    /// Used by both ClimbDefault and PitDefault, which therefore always load the same artwork and
    /// palettes.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] SbugAndFaceBlock =
    {
        new(EnemyDefinitionId.Sbug, 7),
        new(EnemyDefinitionId.FaceBlock, 7),
    };

    /// <summary>
    /// Used by LandingSiteBeforeTimebomb and LandingSiteWhenZebesTimebombSet, so both landing site
    /// states load identical gunship artwork and palettes.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] Gunship =
    {
        new(EnemyDefinitionId.ShipBottomEntrance, 2),
        new(EnemyDefinitionId.ShipTop, 7),
    };

    /// <summary>
    /// Returns a new outer array on every call, but the shared member arrays above are the same
    /// instances each time. An empty list marks a state that loads no enemy artwork, and that state
    /// still has an entry. The number beside each artwork is its palette and need not be unique
    /// within a set: CrabMaze uses 7 twice and CrateriaKihunter uses 2 twice.
    /// </summary>
    internal static RoomEnemyGraphicsSetMembers[] Build() =>
    [
        new(
            RoomEnemyGraphicsSetDefinitions.Draygon1MotherBrain2,
            []
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.EastOcean,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaPowerBombs,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.Terminator,
            [
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.FinalMissileBombwayWhenZebesAwake, FaceBlockAndStoke),
        new(RoomEnemyGraphicsSetDefinitions.FinalMissileBombwayDefault, FaceBlockAndStoke),
        new(
            RoomEnemyGraphicsSetDefinitions.ParlorWhenZebesAwake,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.FlywayBeforeTimebomb,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.PitWithMorphBallAndMissiles,
            [
                new(EnemyDefinitionId.Sidehopper, 2),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.GauntletEntrance,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.BombTorizoBeforeTimebomb,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.GreenPiratesShaft,
            [
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.GreenBrinstarElevator, []),
        new(
            RoomEnemyGraphicsSetDefinitions.FinalMissileDefault,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaMap,
            [
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.FinalMissileWhenZebesAwake, []),
        new(
            RoomEnemyGraphicsSetDefinitions.ClimbWhenZebesTimebombSet,
            [
                new(EnemyDefinitionId.Alcoon, 2),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.CrateriaSave, []),
        new(
            RoomEnemyGraphicsSetDefinitions.ForgottenHighwayElbow,
            [
                new(EnemyDefinitionId.FaceBlock, 1),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.Moat,
            [
                new(EnemyDefinitionId.FaceBlock, 1),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.ClimbDefault, SbugAndFaceBlock),
        new(
            RoomEnemyGraphicsSetDefinitions.WestOcean,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.ParlorDefault,
            [
                new(EnemyDefinitionId.Sbug, 7),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.LandingSiteBeforeTimebomb, Gunship),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaSuper,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.PreBowling,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.ClimbWhenZebesAwake,
            [
                new(EnemyDefinitionId.Sidehopper, 1),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.BowlingAlleyPath,
            [
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.RedBrinstarElevator, []),
        new(
            RoomEnemyGraphicsSetDefinitions.GauntletEnergyTank,
            [
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.PitDefault, SbugAndFaceBlock),
        new(
            RoomEnemyGraphicsSetDefinitions.CrabMaze,
            [
                new(EnemyDefinitionId.Cacatac, 7),
                new(EnemyDefinitionId.Skree, 7),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.CrateriaTube, []),
        new(
            RoomEnemyGraphicsSetDefinitions.ForgottenHighwayKagos,
            [
                new(EnemyDefinitionId.Kago, 1),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.ElevatorToBlueBrinstar, []),
        new(RoomEnemyGraphicsSetDefinitions.ForgottenHighwayElevator, []),
        new(
            RoomEnemyGraphicsSetDefinitions.PreMapFlyway,
            [
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.LowerMushrooms,
            [
                new(EnemyDefinitionId.Kago, 2),
                new(EnemyDefinitionId.Polyp, 3),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.LandingSiteWhenZebesTimebombSet, Gunship),
        new(
            RoomEnemyGraphicsSetDefinitions.ParlorWhenZebesTimebombSet,
            [
                new(EnemyDefinitionId.Sbug, 7),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.BombTorizoWhenZebesTimebombSet,
            [
                new(EnemyDefinitionId.BombTorizo, 7),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.FlywayWhenZebesTimebombSet, []),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaKihunter,
            [
                new(EnemyDefinitionId.Etecoon, 1),
                new(EnemyDefinitionId.Cacatac, 2),
            ]
        ),
    ];
}
