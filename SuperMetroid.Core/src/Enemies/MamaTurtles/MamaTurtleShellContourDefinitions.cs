/*
 * Defines two fixed tables of integers for the mama turtle's shell contour, one for each side of
 * an origin; the values climb from -16 to 0 moving through each table.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

[StateGraph]
internal static partial class MamaTurtleShellContourDefinitions
{
    /// <summary>
    /// Named as half the shell's width; nothing in this class reads it.
    /// </summary>
    internal const int HalfWidth = 24;

    /// <summary>
    /// The spreads insert the runs that DefinitionRun.Repeated builds ahead of the literal entries,
    /// so the table opens with a run of -16, then -15, and ends in two zeros.
    /// </summary>
    internal static ImmutableArray<int> LeftOfOrigin { get; } =
    [
        .. DefinitionRun.Repeated<int>(-16, 1 + 2 + 1),
        .. DefinitionRun.Repeated<int>(-15, 1 + 2 + 2),
        -14,
        -13,
        -13,
        -12,
        -11,
        -10,
        -9,
        -8,
        -7,
        -6,
        -5,
        -4,
        -4,
        0,
        0,
    ];

    /// <summary>
    /// This is not a mirror of LeftOfOrigin: its leading runs are shorter and it ends in a longer
    /// run of zeros.
    /// </summary>
    internal static ImmutableArray<int> RightOfOrigin { get; } =
    [
        -16,
        -16,
        .. DefinitionRun.Repeated<int>(-15, 1 + 2),
        -14,
        -13,
        -12,
        -11,
        -10,
        -9,
        -8,
        -7,
        -6,
        -5,
        -4,
        -3,
        -3,
        -2,
        .. DefinitionRun.Repeated<int>(0, 2 + 2),
    ];
}
