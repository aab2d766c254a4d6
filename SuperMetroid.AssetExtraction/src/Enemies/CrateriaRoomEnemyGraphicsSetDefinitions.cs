/*
 * Lists which enemy artwork each room enemy graphics set from RoomEnemyGraphicsSetDefinitions
 * carries, and the small integer attached to each piece. Build pairs every set definition with an
 * array of RoomEnemyGraphicsSetMember values. Each value is made from an EnemyDefinitionId, or
 * once from an UnplacedEnemyArtwork value, plus an integer. Three member lists that several sets
 * repeat exactly are kept in static readonly arrays and referenced by name, while the rest are
 * written inline. A set with no members still gets an entry with an empty list rather than being
 * left out.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class CrateriaRoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// Shared by the Zebes-awake and default variants of FinalMissileBombway, so an edit here
    /// changes both sets. Stoke comes from UnplacedEnemyArtwork instead of EnemyDefinitionId, which
    /// the member constructor accepts alongside ordinary definitions. Both members carry 7, so the
    /// integer does not have to be unique within a set.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] FaceBlockAndStoke =
    {
        new(EnemyDefinitionId.FaceBlockDown, 7),
        new(UnplacedEnemyArtwork.Stoke, 7),
    };

    /// <summary>
    /// Shared by ClimbDefault and PitDefault. ParlorDefault and ParlorWhenZebesTimebombSet list
    /// Sbug alone with the same integer 7, but they write it inline, so edits to this array do not
    /// reach them.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] SbugAndFaceBlock =
    {
        new(EnemyDefinitionId.Sbug, 7),
        new(EnemyDefinitionId.FaceBlockDown, 7),
    };

    /// <summary>
    /// Shared by LandingSiteBeforeTimebomb and LandingSiteWhenZebesTimebombSet. Unlike the other
    /// two shared lists, its two members carry different integers, 2 and 7.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] Gunship =
    {
        new(EnemyDefinitionId.GunshipChunk, 2),
        new(EnemyDefinitionId.GunshipHull, 7),
    };

    /// <summary>
    /// Each call builds a new outer array and new inline member lists, but the three static arrays
    /// above are passed in as the same instances every time. Entries keep the order written here,
    /// and variants of one room sit far apart, such as the three Parlor sets; nothing sorts or
    /// deduplicates them. The integers shown run from 1 to 7, and members of one set may share a
    /// value. For example, both CrateriaPowerBombs members use 1, and in CrateriaKihunter both
    /// Cacatac and CrateriaWaver use 2. Elevator, save and tube sets, among others, get empty
    /// lists.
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
                new(EnemyDefinitionId.HalfieHatcher, 1),
                new(EnemyDefinitionId.Zoomer3, 2),
                new(EnemyDefinitionId.FlyingRidley, 3),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaPowerBombs,
            [
                new(EnemyDefinitionId.PowerBombInanimate, 1),
                new(EnemyDefinitionId.CrateriaWaver, 1),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.Terminator,
            [
                new(EnemyDefinitionId.CrateriaDoorCap, 1),
                new(EnemyDefinitionId.FishEel, 2),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.FinalMissileBombwayWhenZebesAwake, FaceBlockAndStoke),
        new(RoomEnemyGraphicsSetDefinitions.FinalMissileBombwayDefault, FaceBlockAndStoke),
        new(
            RoomEnemyGraphicsSetDefinitions.ParlorWhenZebesAwake,
            [
                new(EnemyDefinitionId.FishEel, 1),
                new(EnemyDefinitionId.CouchHornoof, 2),
                new(EnemyDefinitionId.CrosshairHornoof, 3),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.FlywayBeforeTimebomb,
            [
                new(EnemyDefinitionId.CrateriaDoorCap, 1),
                new(EnemyDefinitionId.RippleBeam, 2),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.PitWithMorphBallAndMissiles,
            [
                new(EnemyDefinitionId.WallEnemyProtruding, 1),
                new(EnemyDefinitionId.Sidehopper, 2),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.GauntletEntrance,
            [
                new(EnemyDefinitionId.GauntletGhost, 1),
                new(EnemyDefinitionId.CrateriaDoorCap, 2),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.BombTorizoBeforeTimebomb,
            [
                new(EnemyDefinitionId.ClimbingRidley, 1),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.GreenPiratesShaft,
            [
                new(EnemyDefinitionId.StationaryMetroidShell, 1),
                new(EnemyDefinitionId.RedGeemer, 2),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.GreenBrinstarElevator, []),
        new(
            RoomEnemyGraphicsSetDefinitions.FinalMissileDefault,
            [
                new(EnemyDefinitionId.AnimalFriendsZakuro, 1),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaMap,
            [
                new(EnemyDefinitionId.ClimbingRidley, 1),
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
                new(EnemyDefinitionId.FaceBlockDown, 1),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.Moat,
            [
                new(EnemyDefinitionId.FaceBlockDown, 1),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.ClimbDefault, SbugAndFaceBlock),
        new(
            RoomEnemyGraphicsSetDefinitions.WestOcean,
            [
                new(EnemyDefinitionId.Zoomer3, 1),
                new(EnemyDefinitionId.ClimbingZoomer, 2),
                new(EnemyDefinitionId.MaridiaIdled, 3),
                new(EnemyDefinitionId.FloatingFish, 7),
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
                new(EnemyDefinitionId.Door, 1),
                new(EnemyDefinitionId.GauntletGhost, 2),
            ]
        ),
        new(
            RoomEnemyGraphicsSetDefinitions.PreBowling,
            [
                new(EnemyDefinitionId.GrappleMechanicalClaw, 1),
                new(EnemyDefinitionId.BowlingMechanicalClaw, 1),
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
                new(EnemyDefinitionId.CrateriaDoorCap, 1),
                new(EnemyDefinitionId.HalfieHatcher, 7),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.RedBrinstarElevator, []),
        new(
            RoomEnemyGraphicsSetDefinitions.GauntletEnergyTank,
            [
                new(EnemyDefinitionId.GauntletGhost, 1),
                new(EnemyDefinitionId.RedfishSwimmingVertical, 2),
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
                new(EnemyDefinitionId.RippleBeam, 1),
                new(EnemyDefinitionId.ZebbetplatePlatform, 2),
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
                new(EnemyDefinitionId.InvisibleTorizoEnemy, 1),
                new(EnemyDefinitionId.TorizoHead, 7),
            ]
        ),
        new(RoomEnemyGraphicsSetDefinitions.FlywayWhenZebesTimebombSet, []),
        new(
            RoomEnemyGraphicsSetDefinitions.CrateriaKihunter,
            [
                new(EnemyDefinitionId.Etecoon, 1),
                new(EnemyDefinitionId.Cacatac, 2),
                new(EnemyDefinitionId.CrateriaWaver, 2),
            ]
        ),
    ];
}
