using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Gunship;

/// <summary>
/// Gunship's liftoff cloud placements below the ship.
/// </summary>
public static partial class GunshipDustDefinitions
{
    /// <summary>Every liftoff cloud is placed this far below the graphical origin.</summary>
    public const int YOffset = 80;

    /// <summary>
    /// Three clouds on each side, mirrored about the origin: inner ±64, middle ±72, outer ±80. All
    /// sit YOffset (80) below, so the right outer cloud lands at (+80, +80).
    /// </summary>
    internal static IReadOnlyList<GunshipDustPlacement> LiftoffClouds { get; } =
    [
        new(64, GunshipDustSegment.RightInner),
        new(72, GunshipDustSegment.RightMiddle),
        new(80, GunshipDustSegment.RightOuter),
        new(-64, GunshipDustSegment.LeftInner),
        new(-72, GunshipDustSegment.LeftMiddle),
        new(-80, GunshipDustSegment.LeftOuter)
    ];
}

/// <summary>
/// One liftoff cloud's horizontal offset and segment.
/// </summary>
/// <param name="XOffset">The horizontal offset of the cloud.</param>
/// <param name="Animation">The cloud segment to play.</param>
internal readonly partial record struct GunshipDustPlacement(int XOffset, GunshipDustSegment Animation);
