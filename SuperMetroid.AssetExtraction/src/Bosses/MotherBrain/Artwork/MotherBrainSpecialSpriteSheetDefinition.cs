/*
 * Lists the four external source sheets that Mother Brain's special artwork is read from, each
 * with a file name and a page count. The list is fixed. MotherBrainSpecialSprites adds each
 * sheet's target and byte size, and checks installed catalogs against this list.
 */
using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>One complete external source sheet.</summary>
public readonly partial record struct MotherBrainSpecialSpriteSheetDefinition(
    string FileName,
    int PageCount) : IStateGraphNode;

/// <summary>Complete immutable source-file inventory.</summary>
public static partial class MotherBrainSpecialSpriteSheetDefinitions
{
    /// <summary>
    /// Eight pages of 512 bytes each gives this sheet 4096 bytes.
    /// </summary>
    public static readonly MotherBrainSpecialSpriteSheetDefinition Legs = new(
        "mother-brain-leg-tiles.png",
        PageCount: 8);

    public static readonly MotherBrainSpecialSpriteSheetDefinition BabyMetroid = new(
        "mother-brain-baby-tiles.png",
        PageCount: 4);

    public static readonly MotherBrainSpecialSpriteSheetDefinition Attack = new(
        "mother-brain-attack-tiles.png",
        PageCount: 4);

    public static readonly MotherBrainSpecialSpriteSheetDefinition ExplodedDoor = new(
        "mother-brain-exploded-door-tiles.png",
        PageCount: 2);

    /// <summary>
    /// Validated compares a catalog's entry count against this list, so every sheet must appear
    /// here exactly once.
    /// </summary>
    public static IReadOnlyList<MotherBrainSpecialSpriteSheetDefinition> All { get; } =
    [
        Legs,
        BabyMetroid,
        Attack,
        ExplodedDoor
    ];
}
