namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Canonical named slope tile data for Super Metroid level-data slope IDs.
/// </summary>
public static partial class SlopeShapeDefinitions
{
    /// <summary>Canonical lower-half square slope.</summary>
    public static SlopeShape SquareBottomHalf { get; } = new(
        "SquareBottomHalf",
        SlopeShapeKind.Square,
        [.. DefinitionRun.Repeated(8, 16)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled)
    {
        SquareQuarters = SquareSlopeShape.BottomHalf
    };

    /// <summary>Canonical right-half square slope.</summary>
    public static SlopeShape SquareRightHalf { get; } = new(
        "SquareRightHalf",
        SlopeShapeKind.Square,
        [.. DefinitionRun.Repeated(16, 8), .. DefinitionRun.Repeated(0, 8)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled)
    {
        SquareQuarters = SquareSlopeShape.RightHalf
    };

    /// <summary>Canonical bottom-right quarter square slope.</summary>
    public static SlopeShape SquareBottomRightQuarter { get; } = new(
        "SquareBottomRightQuarter",
        SlopeShapeKind.Square,
        [.. DefinitionRun.Repeated(16, 8), .. DefinitionRun.Repeated(8, 8)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled)
    {
        SquareQuarters = SquareSlopeShape.BottomRightQuarter
    };

    /// <summary>Canonical three-quarter square slope, missing only the top-left quarter.</summary>
    public static SlopeShape SquareAllButTopLeft { get; } = new(
        "SquareAllButTopLeft",
        SlopeShapeKind.Square,
        [.. DefinitionRun.Repeated(8, 8), .. DefinitionRun.Repeated(0, 8)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled)
    {
        SquareQuarters = SquareSlopeShape.AllButTopLeft
    };

    /// <summary>Full square slope range.</summary>
    public static SlopeShape SquareFull { get; } = new(
        "SquareFull",
        SlopeShapeKind.Square,
        [.. DefinitionRun.Repeated(0, 16)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled)
    {
        SquareQuarters = SquareSlopeShape.Full
    };

    /// <summary>Low-height peak/valley profile.</summary>
    public static SlopeShape LowPeak { get; } = new(
        "LowPeak",
        SlopeShapeKind.Profile,
        [16, 15, 14, 13, 12, 11, 10, 9, 9, 10, 11, 12, 13, 14, 15, 16],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>High-height peak/valley profile.</summary>
    public static SlopeShape HighPeak { get; } = new(
        "HighPeak",
        SlopeShapeKind.Profile,
        [16, 14, 12, 10, 8, 6, 4, 2, 2, 4, 6, 8, 10, 12, 14, 16],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>Upper-half constant profile.</summary>
    public static SlopeShape HalfHeight { get; } = new(
        "HalfHeight",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(8, 16)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>Redundant support for fully blocked tile space.</summary>
    public static SlopeShape UnusedSolid { get; } = new(
        "UnusedSolid",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(0, 16)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>Four-pixel stair descending in X.</summary>
    public static SlopeShape FourPixelStairs { get; } = new(
        "FourPixelStairs",
        SlopeShapeKind.Profile,
        [
            .. DefinitionRun.Repeated(12, 4),
            .. DefinitionRun.Repeated(8, 4),
            .. DefinitionRun.Repeated(4, 4),
            .. DefinitionRun.Repeated(0, 4)
        ],
        SlopeSpeedDefinitions.DescendingStairs,
        SlopeSpeedDefinitions.DescendingStairs);

    /// <summary>Two-pixel stair descending in X.</summary>
    public static SlopeShape TwoPixelStairs { get; } = new(
        "TwoPixelStairs",
        SlopeShapeKind.Profile,
        [14, 14, 12, 12, 10, 10, 8, 8, 6, 6, 4, 4, 2, 2, 0, 0],
        SlopeSpeedDefinitions.DescendingStairs,
        SlopeSpeedDefinitions.DescendingStairs);

    /// <summary>No slope columns.</summary>
    public static SlopeShape Open { get; } = new(
        "Open",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(16, 16)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>16-pixel ceiling overhang.</summary>
    public static SlopeShape Overhang { get; } = new(
        "Overhang",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(20, 13), .. DefinitionRun.Repeated(16, 3)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>One pixel of elevation per horizontal slope column.</summary>
    public static SlopeShape UnitRise { get; } = new(
        "UnitRise",
        SlopeShapeKind.Profile,
        [16, 15, 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1],
        SlopeSpeedDefinitions.UnitRise,
        SlopeSpeedDefinitions.UnitRise);

    /// <summary>Empty slope over a fully solid tile.</summary>
    public static SlopeShape Solid { get; } = new(
        "Solid",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(0, 16)],
        SlopeSpeedDefinitions.Unscaled,
        SlopeSpeedDefinitions.Unscaled);

    /// <summary>Lower half of a repeated 9:7 rise.</summary>
    public static SlopeShape UnitRiseLower { get; } = new(
        "UnitRiseLower",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(16, 9), 15, 14, 13, 12, 11, 10, 9],
        SlopeSpeedDefinitions.UnitRise,
        SlopeSpeedDefinitions.UnitRise);

    /// <summary>Upper half of a repeated 9:7 rise.</summary>
    public static SlopeShape UnitRiseUpper { get; } = new(
        "UnitRiseUpper",
        SlopeShapeKind.Profile,
        [8, 7, 6, 5, 4, 3, 2, 1, .. DefinitionRun.Repeated(0, 8)],
        SlopeSpeedDefinitions.UnitRise,
        SlopeSpeedDefinitions.UnitRise);

    /// <summary>Lower half of a repeated 1:2 rise.</summary>
    public static SlopeShape HalfRiseLower { get; } = new(
        "HalfRiseLower",
        SlopeShapeKind.Profile,
        [16, 16, 15, 15, 14, 14, 13, 13, 12, 12, 11, 11, 10, 10, 9, 9],
        SlopeSpeedDefinitions.HalfRise,
        SlopeSpeedDefinitions.HalfRise);

    /// <summary>Upper half of a repeated 1:2 rise.</summary>
    public static SlopeShape HalfRiseUpper { get; } = new(
        "HalfRiseUpper",
        SlopeShapeKind.Profile,
        [8, 8, 7, 7, 6, 6, 5, 5, 4, 4, 3, 3, 2, 2, 1, 1],
        SlopeSpeedDefinitions.HalfRise,
        SlopeSpeedDefinitions.HalfRise);

    /// <summary>Lower array of three repeated 3:16 rises.</summary>
    public static SlopeShape ThirdRiseLower { get; } = new(
        "ThirdRiseLower",
        SlopeShapeKind.Profile,
        [
            .. DefinitionRun.Repeated(16, 3),
            .. DefinitionRun.Repeated(15, 3),
            .. DefinitionRun.Repeated(14, 3),
            .. DefinitionRun.Repeated(13, 3),
            .. DefinitionRun.Repeated(12, 3),
            11
        ],
        SlopeSpeedDefinitions.ThirdRise,
        SlopeSpeedDefinitions.ThirdRise);

    /// <summary>Middle array of three repeated 3:16 rises.</summary>
    public static SlopeShape ThirdRiseMiddle { get; } = new(
        "ThirdRiseMiddle",
        SlopeShapeKind.Profile,
        [
            11, 11,
            .. DefinitionRun.Repeated(10, 3),
            .. DefinitionRun.Repeated(9, 3),
            .. DefinitionRun.Repeated(8, 3),
            .. DefinitionRun.Repeated(7, 3),
            6, 6
        ],
        SlopeSpeedDefinitions.ThirdRise,
        SlopeSpeedDefinitions.ThirdRise);

    /// <summary>Upper array of three repeated 3:16 rises.</summary>
    public static SlopeShape ThirdRiseUpper { get; } = new(
        "ThirdRiseUpper",
        SlopeShapeKind.Profile,
        [
            6,
            .. DefinitionRun.Repeated(5, 3),
            .. DefinitionRun.Repeated(4, 3),
            .. DefinitionRun.Repeated(3, 3),
            .. DefinitionRun.Repeated(2, 3),
            .. DefinitionRun.Repeated(1, 3)
        ],
        SlopeSpeedDefinitions.ThirdRise,
        SlopeSpeedDefinitions.ThirdRise);

    /// <summary>Lower physical half of 1:1 slope data arranged as two 1:2 partial rises.</summary>
    public static SlopeShape DoubleRiseLower { get; } = new(
        "DoubleRiseLower",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(20, 8), 16, 14, 12, 10, 8, 6, 4, 2],
        SlopeSpeedDefinitions.DoubleRise,
        SlopeSpeedDefinitions.DoubleRise);

    /// <summary>Upper physical half of 1:1 slope data arranged as two 1:2 partial rises.</summary>
    public static SlopeShape DoubleRiseUpper { get; } = new(
        "DoubleRiseUpper",
        SlopeShapeKind.Profile,
        [16, 14, 12, 10, 8, 6, 4, 2, .. DefinitionRun.Repeated(0, 8)],
        SlopeSpeedDefinitions.DoubleRise,
        SlopeSpeedDefinitions.DoubleRise);

    /// <summary>Lower array of three repeated 5:16 rises.</summary>
    public static SlopeShape TripleRiseLower { get; } = new(
        "TripleRiseLower",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(20, 11), 15, 12, 9, 6, 3],
        SlopeSpeedDefinitions.TripleRise,
        SlopeSpeedDefinitions.TripleRise);

    /// <summary>Middle array of three repeated 5:16 rises.</summary>
    public static SlopeShape TripleRiseMiddle { get; } = new(
        "TripleRiseMiddle",
        SlopeShapeKind.Profile,
        [.. DefinitionRun.Repeated(20, 6), 14, 11, 8, 5, 2, .. DefinitionRun.Repeated(0, 5)],
        SlopeSpeedDefinitions.TripleRise,
        SlopeSpeedDefinitions.TripleRise);

    /// <summary>Upper array of three repeated 5:16 rises.</summary>
    public static SlopeShape TripleRiseUpper { get; } = new(
        "TripleRiseUpper",
        SlopeShapeKind.Profile,
        [16, 13, 10, 7, 4, 1, .. DefinitionRun.Repeated(0, 10)],
        SlopeSpeedDefinitions.TripleRise,
        SlopeSpeedDefinitions.TripleRise);

    /// <summary>All static canonical slope definitions in ID order.</summary>
    public static IReadOnlyList<SlopeShape> All { get; } =
    [
        SquareBottomHalf, SquareRightHalf, SquareBottomRightQuarter, SquareAllButTopLeft, SquareFull, LowPeak, HighPeak,
        HalfHeight, UnusedSolid, FourPixelStairs, TwoPixelStairs, Open, Overhang, UnitRise, Solid,
        UnitRiseLower, UnitRiseUpper, HalfRiseLower, HalfRiseUpper, ThirdRiseLower, ThirdRiseMiddle,
        ThirdRiseUpper, DoubleRiseLower, DoubleRiseUpper, TripleRiseLower, TripleRiseMiddle, TripleRiseUpper
    ];
}
