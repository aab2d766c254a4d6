/*
 * Builds each distinct set of cells once as a static field and maps all twenty station draw stages
 * onto them in Frames, so stages that look alike share one definition instance. Static
 * initializers run in textual order, so Own must stay above every field that uses it, or those
 * fields would read it before it is set.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The cells each stage of a station display occupies, keyed by stage.
/// </summary>
/// <remarks>
/// Map, energy and missile displays cover the station block and one block beside or above it; save pods
/// cover six rows, two blocks wide, going up from the station block.
/// </remarks>
internal static partial class StationFrameDefinitions
{
    /// <summary>
    /// The station block itself: a one-block row at offset (0, 0).
    /// </summary>
    private static readonly RoomObjectShapeRun Own = RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, 0), 1);

    /// <summary>
    /// One array instance shared by the energy and missile displays; a negative second offset is
    /// upward, so (0, -1) is the block above.
    /// </summary>
    private static readonly RoomObjectShapeRun[] OwnAndAbove =
    [
        Own, RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -1), 1),
    ];

    /// <summary>
    /// The station block plus the block at x -1, beside it.
    /// </summary>
    private static readonly StationFrameDefinition MapDisplay =
        new([RoomObjectKind.MapStation], [Own, RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-1, 0), 1)]);

    private static readonly StationFrameDefinition EnergyDisplay =
        new([RoomObjectKind.EnergyStation], OwnAndAbove);

    private static readonly StationFrameDefinition MissileDisplay =
        new([RoomObjectKind.MissileStation], OwnAndAbove);

    /// <summary>
    /// Six two-block rows at y 0 through -5, twelve cells rising from the station block.
    /// </summary>
    private static readonly StationFrameDefinition SavePod = new(
    [
        RoomObjectKind.SaveStation,
    ],
    [
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, 0), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -1), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -2), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -3), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -4), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -5), 2),
    ]);

    /// <summary>
    /// Extended map arms cover only the station block; the retracted stages in Frames add a block
    /// three away, at x -3 for right and x +3 for left.
    /// </summary>
    private static readonly StationFrameDefinition MapArmExtended =
        new([RoomObjectKind.MapStation], [Own]);

    /// <summary>
    /// Drawn by both energy and missile stations and used for all four resource arm stages,
    /// whatever the side or extension.
    /// </summary>
    private static readonly StationFrameDefinition ResourceArm = new(
    [
        RoomObjectKind.EnergyStation,
        RoomObjectKind.MissileStation,
    ],
    [Own]);

    /// <summary>
    /// The two retracted map arm stages are built inline, each used by only that stage.
    /// </summary>
    internal static readonly IReadOnlyDictionary<StationDraw, StationFrameDefinition> Frames =
        new Dictionary<StationDraw, StationFrameDefinition>
        {
            [StationDraw.MapDim] = MapDisplay,
            [StationDraw.MapLit] = MapDisplay,
            [StationDraw.MapBright] = MapDisplay,
            [StationDraw.MapRightRetracted] =
                new([RoomObjectKind.MapStation],
                    [Own, RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-3, 0), 1)]),
            [StationDraw.MapLeftRetracted] =
                new([RoomObjectKind.MapStation],
                    [Own, RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(3, 0), 1)]),
            [StationDraw.MapRightExtended] = MapArmExtended,
            [StationDraw.MapLeftExtended] = MapArmExtended,
            [StationDraw.EnergyDim] = EnergyDisplay,
            [StationDraw.EnergyLit] = EnergyDisplay,
            [StationDraw.EnergyBright] = EnergyDisplay,
            [StationDraw.MissileDim] = MissileDisplay,
            [StationDraw.MissileLit] = MissileDisplay,
            [StationDraw.MissileBright] = MissileDisplay,
            [StationDraw.SaveIdle] = SavePod,
            [StationDraw.SaveLit] = SavePod,
            [StationDraw.SaveDark] = SavePod,
            [StationDraw.ResourceRightRetracted] = ResourceArm,
            [StationDraw.ResourceLeftRetracted] = ResourceArm,
            [StationDraw.ResourceRightExtended] = ResourceArm,
            [StationDraw.ResourceLeftExtended] = ResourceArm,
        };
}
