/*
 * Defines Botwoon's immutable speed stages and three shared instances of them. Across full,
 * below-half and below-quarter, movement and spit speed climb 2, 3, 4 while segment spacing
 * shrinks 6, 4, 3.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The head's progressive speed-up drives every timing dimension together.</summary>
[StateGraph]
public sealed partial class BotwoonSpeedStage
{
    /// <summary>
    /// The constructor is internal, so only this assembly, such as the definitions below, can
    /// create stages. Values are stored as given, without checks.
    /// </summary>
    internal BotwoonSpeedStage(
        int movementSpeed,
        int segmentSpacingEntries,
        int spitSpeed,
        string name)
    {
        MovementSpeed = movementSpeed;
        SegmentSpacingEntries = segmentSpacingEntries;
        SpitSpeed = spitSpeed;
        Name = name;
    }

    public int MovementSpeed { get; }

    public int SegmentSpacingEntries { get; }

    public int SpitSpeed { get; }

    public string Name { get; }

    /// <summary>
    /// Returns the stage's label, for example "below-half", so the stage shows by name when
    /// printed.
    /// </summary>
    public override string ToString() => Name;
}

/// <summary>The head's three speed-up stages.</summary>
[StateGraph]
public static partial class BotwoonSpeedStageDefinitions
{
    /// <summary>
    /// Each stage is one instance created once and shared. The class does not override equality, so
    /// comparing stages compares references.
    /// </summary>
    public static BotwoonSpeedStage Full { get; } = new(
        movementSpeed: 2,
        segmentSpacingEntries: 6,
        spitSpeed: 2,
        name: "full");

    public static BotwoonSpeedStage BelowHalf { get; } = new(
        movementSpeed: 3,
        segmentSpacingEntries: 4,
        spitSpeed: 3,
        name: "below-half");

    public static BotwoonSpeedStage BelowQuarter { get; } = new(
        movementSpeed: 4,
        segmentSpacingEntries: 3,
        spitSpeed: 4,
        name: "below-quarter");
}
